/*
 * Entity model for reading employee rows from vEmployees, where one person may occupy several
 * rows, one per job function. StringLength attributes cap each text field, and every string
 * property starts as an empty string, so a newly built instance never carries null text. Dates are
 * nullable, so a missing birth, service or termination date stays null rather than taking a
 * default value.
 */
using System.ComponentModel.DataAnnotations;
using System.ComponentModel.DataAnnotations.Schema;
using System;

namespace CYRODOR.AUTH.Employee.Models
{
    /// <summary>
    /// Maps the class to vEmployees instead of the name the EF naming convention would pick.
    /// </summary>
    [Table("vEmployees")]
    public class EmployeeDetail
    {
        [StringLength(30)]
        public string LastName { get; set; } = string.Empty;

        [StringLength(16)]
        public string FirstName { get; set; } = string.Empty;

        [StringLength(15)]
        public string MiddleName { get; set; } = string.Empty;

        /// <summary>
        /// Nullable and outside the key, so rows are identified by JalleTecEIN and JobFunctions,
        /// not by Id.
        /// </summary>
        public long? Id { get; set; }

        [StringLength(1)]
        public string Status { get; set; } = string.Empty;

        /// <summary>
        /// JalleTecEIN and JobFunctions form a composite key in Column order 0 then 1, so one
        /// employee can appear once per job function. With EF Core a composite key is set through
        /// HasKey in the model builder, since more than one Key attribute is not enough there.
        /// </summary>
        [Key]
        [Column(Order = 0)]
        [StringLength(6)]
        public string JalleTecEIN { get; set; } = string.Empty;

        [StringLength(5)]
        public string PayrollNo { get; set; } = string.Empty;

        [StringLength(2)]
        public string Paygrp { get; set; } = string.Empty;

        [StringLength(5)]
        public string OccupCode { get; set; } = string.Empty;

        [StringLength(4)]
        public string SSN { get; set; } = string.Empty;

        [StringLength(7)]
        public string Pin { get; set; } = string.Empty;

        [StringLength(100)]
        public string Address { get; set; } = string.Empty;

        [StringLength(23)]
        public string City { get; set; } = string.Empty;

        [StringLength(10)]
        public string State { get; set; } = string.Empty;

        [StringLength(5)]
        public string Zip { get; set; } = string.Empty;

        [StringLength(10)]
        public string PhoneNumber { get; set; } = string.Empty;

        /// <summary>
        /// Carries no StringLength, so no length limit is checked for this text.
        /// </summary>
        public string safetys { get; set; } = string.Empty;

        public int? BadgeNo { get; set; }

        [Key]
        [Column(Order = 1)]
        [StringLength(8)]
        public string JobFunctions { get; set; } = string.Empty;

        public int? DeptNo { get; set; }

        [StringLength(50)]
        public string DepartmentName { get; set; } = string.Empty;

        [StringLength(24)]
        public string JobDescription { get; set; } = String.Empty;

        /// <summary>
        /// The date column type holds no time of day, so values read back have a zero time part.
        /// </summary>
        [Column(TypeName = "date")]
        public DateTime? BirthDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? ServDate { get; set; }

        [Column(TypeName = "date")]
        public DateTime? TermDate { get; set; }

        /// <summary>
        /// No column type is set here, so the provider's default DateTime mapping applies and any
        /// time part is kept.
        /// </summary>
        public DateTime? pen_eligdte { get; set; }

        public DateTime? mxdate { get; set; }

        [StringLength(50)]
        public string union_desc { get; set; } = string.Empty;
        /// <summary>
        /// Nullable, so an unknown value (null) stays distinct from false.
        /// </summary>
        public bool? CDLStatus { get; set; }
    }
}
