/*
 * Checks the forms list for each role, and its search, through a Sitio over HTTP with rows seeded
 * by Datos. ListaTests compares what roles 1 and 3 see. BusquedaTests seeds two contrasting forms
 * and checks that each branch of POST Index lists only the expected one. Random GUID text
 * separates each test's rows from those that other tests leave in the same database.
 */
using System;
using System.Linq;
using System.Net.Http;
using Xunit;

namespace WebParaSelritro.Tests
{
    public class ListaTests
    {
        [Fact]
        public void Rol_1_ve_cada_formulario_con_Completar_Editar_y_Delete()
        {
            // A unique suffix, so the assertions cannot match rows left by other tests.
            string unico = Guid.NewGuid().ToString("N");
            int id = Datos.Formulario("Empresa " + unico, "Pendiente");
            Datos.Persona(id, "Ana", "Lopez" + unico, "1-1-1");

            string pagina = new Sitio(1).Leer("/Formulario_S_O");

            Assert.Contains("Ana Lopez" + unico, pagina);
            Assert.Contains("Empresa " + unico, pagina);
            Assert.Contains("<a href=\"/Formulario_S_O/Details/" + id + "\">Completar/Editar</a>", pagina);
            Assert.Contains("<a href=\"/Formulario_S_O/Delete/" + id + "\">Delete</a>", pagina);
            Assert.DoesNotContain("logo melvatro2", pagina);
            Assert.DoesNotContain("Archivos Extras", pagina);
        }

        [Fact]
        public void Rol_3_ve_el_logo_y_Archivos_Extras_sin_Completar_Editar_ni_Delete()
        {
            int id = Datos.Formulario("Empresa", "Pendiente");
            var sitio = new Sitio(3);

            string pagina = sitio.Leer("/Formulario_S_O");

            Assert.Contains("url('../../Images/logo melvatro2.jpeg')", pagina);
            Assert.Contains("<a href=\"/ArchivosExtras/Index/" + id + "\" target=\"_blank\">Archivos Extras</a>", pagina);
            Assert.DoesNotContain("Completar/Editar", pagina);
            Assert.DoesNotContain(">Delete<", pagina);
            // The logo URL needs its space encoded as %20, and the response must be served as
            // image/jpeg.
            Assert.Equal("image/jpeg", sitio.Get("/Images/logo%20melvatro2.jpeg").Content.Headers.ContentType.MediaType);
        }
    }

    public class BusquedaTests
    {
        /// <summary>
        /// xUnit builds a new instance for each test, so each test seeds its own two forms with a
        /// fresh unico.
        /// </summary>
        private readonly string unico = Guid.NewGuid().ToString("N");
        private readonly int a;
        private readonly int b;

        public BusquedaTests()
        {
            // Form a: APTO, Hernia_Abd_ true, mild audiometry, Daltonico vision and a restrictive
            // spirometry.
            a = Datos.Formulario("Constructora " + unico, "Completo");
            Datos.Persona(a, "Ana", "Lopez" + unico, "8-" + unico);
            Datos.Seccion(a, 1, new { Conclusion = "APTO" });
            Datos.Seccion(a, 2, new { Hernia_Abd_ = true });
            Datos.Seccion(a, 4, new { Resultado = "Hipoacusia leve" });
            Datos.Seccion(a, 5, new { Resultado = "Daltonico" });
            Datos.Seccion(a, 9, new { Resultado = "patron restrictivo" });
            // Estado includes unico, so searching "pendiente " plus unico can only match b.
            b = Datos.Formulario("Agricola " + unico, "Pendiente " + unico);
            Datos.Persona(b, "Beto", "Ruiz", "4-" + unico);
            Datos.Seccion(b, 1, new { Conclusion = "APTO CON RESTRICIÓN" });
            // b's Hernia_Abd_ is false, so only a matches that search. Only b has Asma true.
            Datos.Seccion(b, 2, new { Hernia_Abd_ = false, Asma = true });
            Datos.Seccion(b, 4, new { Resultado = "Hipoacusia severa" });
            Datos.Seccion(b, 5, new { Resultado = "Normal" });
            Datos.Seccion(b, 9, new { Resultado = "patron normal" });
        }

        // Which of this test's two forms a search lists.
        private int[] Buscar(string texto)
        {
            var campos = new MultipartFormDataContent { { new StringContent(texto), "data" } };
            // Intersecting with a and b drops other tests' forms. The result is ordered so it can
            // be compared to an array.
            return Sitio.Listados(new Sitio(1).Enviar("/Formulario_S_O", campos)).Intersect(new[] { a, b }).OrderBy(id => id).ToArray();
        }

        [Fact]
        public void En_blanco_lista_todos()
        {
            // Empty text takes the blank branch and lists every form.
            Assert.Equal(new[] { a, b }, Buscar(""));
        }

        [Fact]
        public void Un_texto_busca_en_persona_empresa_y_estado_sin_distinguir_mayusculas()
        {
            // A lowercase prefix of a's surname matches, because both sides are lowercased.
            Assert.Equal(new[] { a }, Buscar("lopez" + unico.Substring(0, 6)));
            Assert.Equal(new[] { a }, Buscar("8-" + unico));
            Assert.Equal(new[] { b }, Buscar("AGRICOLA " + unico.ToUpper()));
            Assert.Equal(new[] { b }, Buscar("pendiente " + unico));
        }

        [Fact]
        public void Un_antecedente_lista_las_historias_clinicas_que_lo_marcan()
        {
            // Names must be typed exactly as the property is declared.
            Assert.Equal(new[] { a }, Buscar("Hernia_Abd_"));
            Assert.Equal(new[] { b }, Buscar("Asma"));
        }

        [Fact]
        public void Un_resultado_busca_en_audiometria_examen_visual_o_espirometria_segun_su_letra()
        {
            // "A " is stripped and "Hipoacusia leve" must equal Resultado, so b's "Hipoacusia
            // severa" is left out.
            Assert.Equal(new[] { a }, Buscar("A Hipoacusia leve"));
            Assert.Equal(new[] { a }, Buscar("V Daltonico"));
            Assert.Equal(new[] { b }, Buscar("E patron normal"));
        }

        [Fact]
        public void Una_conclusion_busca_la_del_certificado()
        {
            // Equality, not containment: "APTO" leaves out b's "APTO CON RESTRICIÓN".
            Assert.Equal(new[] { a }, Buscar("APTO"));
            Assert.Equal(new[] { b }, Buscar("APTO CON RESTRICIÓN"));
        }
    }
}
