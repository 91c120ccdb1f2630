/*
 * Tests the details screen over HTTP against the running site. FormularioCompleto seeds a form
 * with a person and one row in every other section through Datos. Each test then reads or posts
 * pages through a Sitio signed in with one role. Section ids follow Datos.Seccion's id * 100 + i
 * rule, which the edit-link checks depend on.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text;
using System.Text.RegularExpressions;
using Xunit;

namespace WebParaSelritro.Tests
{
    public class DetallesTests
    {
        private static int FormularioCompleto()
        {
            int id = Datos.Formulario("Empresa", "Completo");
            Datos.Persona(id, "Ana", "Lopez", "1-1-1");
            // Starts at 1 because Persona, just above, already added section 0, Info_general.
            for (int i = 1; i < Datos.Secciones.GetLength(0); i++)
            {
                Datos.Seccion(id, i);
            }
            return id;
        }

        [Fact]
        public void Muestra_la_persona_y_cada_seccion_con_su_id()
        {
            int id = FormularioCompleto();

            string pagina = new Sitio(1).Leer("/Formulario_S_O/Details/" + id);

            Assert.Contains("<h3>Ana Lopez </h3>", pagina);
            for (int i = 0; i < Datos.Secciones.GetLength(0); i++)
            {
                // Example: for form 7, section 4 (Audiometrias) must link to
                // "/Audiometrias/Edit/704".
                Assert.Contains("<a href=\"/" + Datos.Secciones[i, 0] + "/Edit/" + (id * 100 + i) + "\">", pagina);
            }
            Assert.Contains("<a href=\"/Formulario_S_O/Edit/" + id + "\">Editar</a>", pagina);
        }

        [Fact]
        public void Editar_solo_para_los_roles_1_y_4()
        {
            string ruta = "/Formulario_S_O/Details/" + FormularioCompleto();

            // The same page shows Editar for role 4 and hides it for role 3.
            Assert.Contains(">Editar</a>", new Sitio(4).Leer(ruta));
            Assert.DoesNotContain(">Editar</a>", new Sitio(3).Leer(ruta));
        }

        [Fact]
        public void Sin_id_400_y_con_un_id_desconocido_404()
        {
            var sitio = new Sitio(1);

            Assert.Equal(HttpStatusCode.BadRequest, sitio.Get("/Formulario_S_O/Details").StatusCode);
            // int.MaxValue is an id that no seeded form reaches.
            Assert.Equal(HttpStatusCode.NotFound, sitio.Get("/Formulario_S_O/Details/" + int.MaxValue).StatusCode);
        }

        // Posts the details screen's attachment form and returns the attachments listed after it.
        private static Match[] Subir(Sitio sitio, int id, string descripcion, byte[] contenido, string nombre)
        {
            // data1 carries the form id and data the description, matching the parameters of POST
            // Details.
            var campos = new MultipartFormDataContent { { new StringContent(id.ToString()), "data1" }, { new StringContent(descripcion), "data" } };
            if (contenido != null)
            {
                campos.Add(new ByteArrayContent(contenido), "Archivo", nombre);
            }
            string pagina = sitio.Enviar("/Formulario_S_O/Details/" + id, campos);
            // Captures each listed row's description and the href of its Mostrar link.
            return Regex.Matches(pagina, "<td>([^<]*)</td>\\s*<td><a href=\"([^\"]*)\"[^>]*>Mostrar</a>").Cast<Match>().ToArray();
        }

        [Fact]
        public void Los_archivos_subidos_se_listan_por_descripcion_y_Mostrar_los_abre()
        {
            var sitio = new Sitio(1);
            int id = FormularioCompleto();
            byte[] radiografia = Encoding.UTF8.GetBytes("radiografia " + Guid.NewGuid());
            byte[] consentimiento = { 37, 80, 68, 70, 0, 1, 2, 255 };

            Subir(sitio, id, "Zeta radiografia", radiografia, "placa.txt");
            var listados = Subir(sitio, id, "Alfa consentimiento", consentimiento, "firma.pdf");

            // The list is ordered by description, so "Alfa" comes first even though it was
            // uploaded second.
            Assert.Equal(new[] { "Alfa consentimiento", "Zeta radiografia" }, listados.Select(m => m.Groups[1].Value));
            // The download must return exactly the bytes sent, including the non-text bytes of
            // this file.
            Assert.Equal(consentimiento, sitio.Bajar(listados[0].Groups[2].Value));
            Assert.Equal(radiografia, sitio.Bajar(listados[1].Groups[2].Value));
        }

        [Fact]
        public void Sin_archivo_o_con_uno_vacio_no_se_agrega_nada()
        {
            var sitio = new Sitio(1);
            int id = FormularioCompleto();

            Subir(sitio, id, "nada", null, null);

            // After both posts, one with no file and one with an empty file, the list is still
            // empty.
            Assert.Empty(Subir(sitio, id, "vacio", new byte[0], "vacio.txt"));
        }
    }
}
