/*
 * Abstract base with only a soft-delete flag and creation and update audit fields; it has no key
 * or tenant field of its own.
 */
using System;

namespace WebApi.Models
{
    public abstract class ChatBaseEntity
    {
        public bool is_deleted { get; set; }
        public int created_by { get; set; }
        public DateTime created_at { get; set; }
        public int? updated_by { get; set; }
        public DateTime? updated_at { get; set; }
    }
}
