/*
 * Entity model for a flat employee record whose properties use lowercase column-style names. It is
 * keyed on mdotein alone, so each mdotein value stands for exactly one row. With no Table
 * attribute, the mapped name comes from EF's naming convention.
 */
using System.ComponentModel.DataAnnotations;

namespace CYRODOR.AUTH.Employee.Models;

public class v_emf
{
    /// <summary>
    /// The only string here that may be null; all the others default to empty.
    /// </summary>
    [StringLength(500)]
    public string? occdes { get; set; } = null;

    [StringLength(5)]
    public string idnum { get; set; } = string.Empty;

    [StringLength(4)]
    public string resp { get; set; } = string.Empty;

    [StringLength(50)]
    public string dept_desc { get; set; } = string.Empty;

    [StringLength(2)]
    public string stat { get; set; } = string.Empty;

    [StringLength(9)]
    public string ssn { get; set; } = string.Empty;

    [StringLength(4)]
    public string badge { get; set; } = string.Empty;

    [Key]
    [StringLength(6)]
    public string mdotein { get; set; } = string.Empty;

    [StringLength(2)]
    public string paygrp { get; set; } = string.Empty;

    [StringLength(15)]
    public string name_first { get; set; } = string.Empty;

    [StringLength(15)]
    public string name_mid { get; set; } = string.Empty;

    [StringLength(30)]
    public string name_last { get; set; } = string.Empty;

    [StringLength(3)]
    public string name_suffix { get; set; } = string.Empty;

    [StringLength(10)]
    public string state { get; set; } = string.Empty;

    [StringLength(5)]
    public string zip { get; set; } = string.Empty;

    [StringLength(5)]
    public string occode { get; set; } = string.Empty;

    /// <summary>
    /// Kept as an eight-character string rather than a DateTime, so this model does no date parsing
    /// or checking.
    /// </summary>
    [StringLength(8)]
    public string birth_date { get; set; } = string.Empty;

}//class
