/*
 * Abstract base for stored records: an integer key, a tenant number, a soft-delete flag, and audit
 * fields for who created and last changed the record and when.
 */
using System;
using System.ComponentModel.DataAnnotations;

namespace WebApi.Models
{
    public abstract class BaseEntity
    {
        [Key]
        public int id { get; set; }
        public int tenant_id { get; set; }
        public bool is_deleted { get; set; }
        public int created_by { get; set; }
        public string created_by_name { get; set; }
        public DateTime created_date { get; set; }
        /// <summary>
        /// Modifier id and date are nullable, so a record that was never edited can hold no
        /// modifier and no modified date.
        /// </summary>
        public int? modified_by { get; set; }
        public string modified_by_name { get; set; }
        public DateTime? modified_date { get; set; }
    }
}
