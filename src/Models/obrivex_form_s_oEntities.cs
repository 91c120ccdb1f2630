/*
 * Entity Framework Core context on PostgreSQL through Npgsql, with one DbSet per table. The
 * controller's queries and inserts go through it, and Application_Start calls EnsureCreated on it
 * to build the tables.
 */
namespace WebParaSelritro.Models
{
    using System.Configuration;
    using Microsoft.EntityFrameworkCore;

    public partial class obrivex_form_s_oEntities : DbContext
    {
        protected override void OnConfiguring(DbContextOptionsBuilder optionsBuilder)
        {
            // Runs for every new context. If no connection string has this name, the indexer
            // returns null and reading ConnectionString throws.
            optionsBuilder.UseNpgsql(ConfigurationManager.ConnectionStrings["obrivex_form_s_oEntities"].ConnectionString);
        }

        public virtual DbSet<Formulario_S_O> Formulario_S_O { get; set; }
        public virtual DbSet<Info_general> Info_general { get; set; }
        public virtual DbSet<Empresa> Empresas { get; set; }
        public virtual DbSet<Historia_Clinica> Historia_Clinica { get; set; }
        /// <summary>
        /// EF Core's default naming gives each table the name of its DbSet property. So this table
        /// is "CSOes", the name the tests insert into.
        /// </summary>
        public virtual DbSet<CSO> CSOes { get; set; }
        public virtual DbSet<Pre_espirometria> Pre_espirometria { get; set; }
        public virtual DbSet<Audiometria> Audiometrias { get; set; }
        public virtual DbSet<Examen_Visual> Examen_Visual { get; set; }
        public virtual DbSet<Mareo> Mareos { get; set; }
        public virtual DbSet<Hemograma> Hemogramas { get; set; }
        public virtual DbSet<Laboratorio> Laboratorios { get; set; }
        public virtual DbSet<Espirometria> Espirometrias { get; set; }
        public virtual DbSet<RayosX> RayosXes { get; set; }
        public virtual DbSet<Consentimiento_Informado> Consentimiento_Informado { get; set; }
        public virtual DbSet<EKG> EKGs { get; set; }
        public virtual DbSet<ArchivosExtra> ArchivosExtras { get; set; }
    }
}
