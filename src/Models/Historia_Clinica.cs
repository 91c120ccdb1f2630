/*
 * Clinical history of a form: one nullable yes/no column per condition. The list search takes a
 * property name typed exactly as declared here and keeps the forms with a row whose column is
 * true. This means any nullable-bool property added to this class becomes searchable by its name.
 */
namespace WebParaSelritro.Models
{
    using System;
    using System.ComponentModel.DataAnnotations;

    public partial class Historia_Clinica
    {
        [Key]
        public int Id_Historia_Clinica { get; set; }
        /// <summary>
        /// An int? rather than a bool?, so typing this name into the search is not treated as a
        /// condition.
        /// </summary>
        public Nullable<int> Id_Formulario_S_O { get; set; }
        /// <summary>
        /// Null counts as unanswered. The search matches only true, so rows with null or false are
        /// both left out.
        /// </summary>
        public Nullable<bool> ACV { get; set; }
        public Nullable<bool> Asma { get; set; }
        public Nullable<bool> Cancer { get; set; }
        public Nullable<bool> Cervicalgia { get; set; }
        public Nullable<bool> Chikungunya { get; set; }
        public Nullable<bool> Dengue { get; set; }
        public Nullable<bool> Diabetes { get; set; }
        public Nullable<bool> ETS { get; set; }
        /// <summary>
        /// Lowercase first letter. The name lookup is case-sensitive, so the search must be typed
        /// "enf_auditiva" exactly.
        /// </summary>
        public Nullable<bool> enf_auditiva { get; set; }
        public Nullable<bool> Enf_Autoinmune { get; set; }
        public Nullable<bool> Enf_Cardiaca { get; set; }
        public Nullable<bool> Enf_Congenita { get; set; }
        public Nullable<bool> Enf_Gastrica { get; set; }
        public Nullable<bool> Enf_Mental { get; set; }
        public Nullable<bool> Enf_Neurologica { get; set; }
        public Nullable<bool> Enf_Osteomuscular { get; set; }
        public Nullable<bool> Enf_Renal { get; set; }
        public Nullable<bool> Enf_Respiratoria { get; set; }
        public Nullable<bool> Enf_Visual { get; set; }
        public Nullable<bool> Epilepsia { get; set; }
        public Nullable<bool> Gastritis { get; set; }
        public Nullable<bool> Hepatitis { get; set; }
        /// <summary>
        /// The search text must keep the trailing underscore, as in "Hernia_Abd_". "Hernia_Abd"
        /// finds no property and becomes a free-text search.
        /// </summary>
        public Nullable<bool> Hernia_Abd_ { get; set; }
        public Nullable<bool> Hernia_discal { get; set; }
        public Nullable<bool> Hipertension { get; set; }
        public Nullable<bool> Infarto_Cartdiaco { get; set; }
        public Nullable<bool> Intoxicaciones { get; set; }
        public Nullable<bool> Leptospirosis { get; set; }
        public Nullable<bool> Lumbalgia { get; set; }
        public Nullable<bool> Malaria { get; set; }
        public Nullable<bool> Neumonia { get; set; }
        public Nullable<bool> Tifoidea { get; set; }
        public Nullable<bool> Tuberculosis { get; set; }
        public Nullable<bool> Ulcera { get; set; }
        public Nullable<bool> Vertigo { get; set; }
        public Nullable<bool> Zika { get; set; }
    }
}
