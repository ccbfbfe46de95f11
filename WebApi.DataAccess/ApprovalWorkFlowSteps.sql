-- The approvers of one workflow, one row per approver and department or custom entity, in step order.
-- A "Role" workflow's steps name roles: their users whose role precedence ranks above the requester's
-- (a smaller number), with that role's rights on the permission. Any other type's steps name users.
CREATE OR REPLACE FUNCTION ApprovalWorkFlowSteps("permissionId" integer, precedence integer,
    approval_workflow_id integer, approval_type text)
RETURNS TABLE (user_id integer, role_id integer, flow_type text, is_self boolean, read boolean,
    access_level text, user_location text, user_department integer, role_custom_permission_entity integer)
LANGUAGE sql STABLE AS $$
    SELECT u.user_id, u.role_id, s.flow_type, s.is_self, rp.read, rp.access_level, u.user_location,
        ud.depid, rcp.entity
    FROM "Approval_Workflow_Steps" s
    JOIN "Users" u ON CASE WHEN $4 = 'Role' THEN u.role_id = s.role_id ELSE u.user_id = s.user_id END
    LEFT JOIN "Roles" r ON r.id = u.role_id
    LEFT JOIN "Role_Permissions" rp ON rp.role_id = u.role_id AND rp.permission_id = $1
    LEFT JOIN "User_Departments" ud ON ud.uid = u.user_id
    LEFT JOIN "Role_Custom_Permissions" rcp ON rcp.role_id = u.role_id
    WHERE s.approval_workflow_id = $3 AND NOT s.is_deleted
        AND ($4 IS DISTINCT FROM 'Role' OR r.precedence < $2)
    ORDER BY s.id, u.user_id
$$;
