using System;
using System.Collections.Generic;
using System.Linq;
using System.Net;
using System.Net.Http;
using System.Text.RegularExpressions;
using Npgsql;

namespace WebParaSelritro.Tests
{
    /// <summary>
    /// A browser on the site that scripts/test.sh serves, signed in through the stand-in with one role.
    /// </summary>
    public class Sitio
    {
        private readonly HttpClient cliente = new HttpClient(new HttpClientHandler { CookieContainer = new CookieContainer() })
        {
            BaseAddress = new Uri("http://127.0.0.1:8080")
        };

        public Sitio(int rol)
        {
            Leer("/SignIn?rol=" + rol);
        }

        public HttpResponseMessage Get(string ruta)
        {
            return cliente.GetAsync(ruta).Result;
        }

        public string Leer(string ruta)
        {
            var respuesta = Get(ruta);
            respuesta.EnsureSuccessStatusCode();
            return respuesta.Content.ReadAsStringAsync().Result;
        }

        public byte[] Bajar(string ruta)
        {
            return Get(ruta).Content.ReadAsByteArrayAsync().Result;
        }

        // Posts the form of the page at ruta back to it, with that page's anti-forgery token, and
        // returns the page that follows.
        public string Enviar(string ruta, MultipartFormDataContent campos)
        {
            string token = Regex.Match(Leer(ruta), "__RequestVerificationToken\" type=\"hidden\" value=\"([^\"]*)").Groups[1].Value;
            campos.Add(new StringContent(token), "__RequestVerificationToken");
            var respuesta = cliente.PostAsync(ruta, campos).Result;
            respuesta.EnsureSuccessStatusCode();
            return respuesta.Content.ReadAsStringAsync().Result;
        }

        // The ids of the forms that a list page shows, read off their Imprimir links.
        public static List<int> Listados(string pagina)
        {
            return Regex.Matches(pagina, "/Formulario_S_O/PrintPreview/(\\d+)").Cast<Match>().Select(m => int.Parse(m.Groups[1].Value)).ToList();
        }
    }

    /// <summary>
    /// Puts rows into the site's database.
    /// </summary>
    public static class Datos
    {
        // Each section's table, as the details screen names its editor, and its key.
        public static readonly string[,] Secciones =
        {
            { "Info_general", "Id_Info_General" }, { "CSOes", "Id_CSO" }, { "Historia_Clinica", "Id_Historia_Clinica" },
            { "Pre_espirometria", "Id_Pre_espirometria" }, { "Audiometrias", "Id_AudioMetria" }, { "Examen_Visual", "Id_Examen_Visual" },
            { "Mareos", "Id_Mareo" }, { "Hemogramas", "Id_Hemograma" }, { "Laboratorios", "Id_Laboratorio" },
            { "Espirometrias", "Id_Espirometria" }, { "RayosXes", "Id_rayos_X" }, { "Consentimiento_Informado", "Id_Consentimiento_Informado" },
            { "EKGs", "Id_EKG" }
        };

        public static int Formulario(string empresa, string estado)
        {
            int idEmpresa = Insertar("Empresas", new Dictionary<string, object> { ["Nombre"] = empresa });
            return Insertar("Formulario_S_O", new Dictionary<string, object> { ["Id_Empresa"] = idEmpresa, ["Estado"] = estado });
        }

        // Adds section number i of the form with the columns given; its key is formulario * 100 + i,
        // so that no two sections share an id.
        public static int Seccion(int formulario, int i, object columnas = null)
        {
            var valores = new Dictionary<string, object> { [Secciones[i, 1]] = formulario * 100 + i, ["Id_Formulario_S_O"] = formulario };
            foreach (var propiedad in (columnas ?? new object()).GetType().GetProperties())
            {
                valores[propiedad.Name] = propiedad.GetValue(columnas);
            }
            return Insertar(Secciones[i, 0], valores);
        }

        public static int Persona(int formulario, string nombre, string apellido, string cedula)
        {
            return Seccion(formulario, 0, new { Nombre = nombre, Apellido = apellido, Cedula = cedula, Fecha = DateTime.Today });
        }

        private static int Insertar(string tabla, Dictionary<string, object> valores)
        {
            string sql = "INSERT INTO \"" + tabla + "\" (" + string.Join(", ", valores.Keys.Select(c => "\"" + c + "\""))
                + ") VALUES (" + string.Join(", ", valores.Keys.Select(c => "@" + c)) + ") RETURNING *";
            using (var conexion = new NpgsqlConnection("Host=127.0.0.1;Database=obrivex_form_s_o;Username=selritro;Password=selritro"))
            using (var comando = new NpgsqlCommand(sql, conexion))
            {
                foreach (var valor in valores)
                {
                    comando.Parameters.AddWithValue(valor.Key, valor.Value);
                }
                conexion.Open();
                return (int)comando.ExecuteScalar();
            }
        }
    }
}
