// Stand-in for the real headend MCU, its 3G modem and the cloud relay (not part of the program).
// The headend's state in the program's own payload text (<c>/<m> blocks, <s> sections, <p> parameters),
// read generically: block -> sections by number -> parameters by number, each kept as its raw lines.
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;
using System.Text.RegularExpressions;

namespace HeadendStub
{
    public class Parametro
    {
        public int Numero;
        /// <summary>Lines between "&lt;p&gt;" and its "&lt;/p&gt;": number, name, [I|O|IO], tag or alternative, values...</summary>
        public List<string> Lineas = new List<string>();

        /// <summary>Index of the first line after the name and the optional I/O line.</summary>
        public int Resto
        {
            get { return Lineas.Count > 2 && (Lineas[2] == "I" || Lineas[2] == "O" || Lineas[2] == "IO") ? 3 : 2; }
        }
    }

    public class Seccion
    {
        public int Numero;
        public string Nombre;
        /// <summary>Section 0 (CFG) has plain lines instead of parameters.</summary>
        public List<string> Lineas = new List<string>();
        public List<Parametro> Parametros = new List<Parametro>();

        public Parametro Parametro(int numero)
        {
            return Parametros.FirstOrDefault(p => p.Numero == numero);
        }

        public string Escribir()
        {
            StringBuilder sb = new StringBuilder("<s>\r" + Numero + "\r" + Nombre + "\r");
            foreach (string l in Lineas)
                sb.Append(l + "\r");
            foreach (Parametro p in Parametros)
                sb.Append("<p>\r" + string.Join("", p.Lineas.Select(l => l + "\r")) + "</p>\r");
            return sb.Append("</s>\r").ToString();
        }
    }

    public class Bloque
    {
        /// <summary>"c" (headend) or "m" (module).</summary>
        public string Tipo;
        public List<Seccion> Secciones = new List<Seccion>();

        public Seccion Seccion(int numero)
        {
            return Secciones.FirstOrDefault(s => s.Numero == numero);
        }

        /// <summary>"F.P" from the "ADDRESS: F.P" line of section 0.</summary>
        public string Direccion
        {
            get
            {
                string linea = Seccion(0)?.Lineas.FirstOrDefault(l => l.StartsWith("ADDRESS:"));
                return linea?.Substring(9).Trim();
            }
        }

        /// <summary>Module name, the line after "UCF KEYS:" in section 0.</summary>
        public string Nombre
        {
            get
            {
                List<string> cfg = Seccion(0)?.Lineas;
                int i = cfg == null ? -1 : cfg.FindIndex(l => l.StartsWith("UCF KEYS:"));
                return i >= 0 && i + 1 < cfg.Count ? cfg[i + 1] : null;
            }
        }

        /// <summary>The block with the sections whose number passes the filter.</summary>
        public string Escribir(Func<int, bool> filtro)
        {
            return "<" + Tipo + ">\r" + string.Join("", Secciones.Where(s => filtro(s.Numero)).Select(s => s.Escribir())) + "</" + Tipo + ">\r";
        }

        public Bloque Clonar()
        {
            return Leer(Escribir(n => true))[0];
        }

        /// <summary>
        /// Puts the values of the received sections into this block, by section and parameter
        /// number. A simple value (&lt;t&gt; &lt;l&gt; &lt;b&gt; &lt;i&gt; &lt;f&gt;...) replaces the value line and keeps
        /// the limits and options; any other body (alternatives, groups) replaces the old one.
        /// Returns the numbers of the sections touched.
        /// </summary>
        public List<int> Aplicar(Bloque recibido)
        {
            List<int> tocadas = new List<int>();
            foreach (Seccion rs in recibido.Secciones)
            {
                tocadas.Add(rs.Numero);
                Seccion ds = Seccion(rs.Numero);
                if (ds == null)
                {
                    Secciones.Add(rs);
                    continue;
                }
                foreach (Parametro rp in rs.Parametros)
                {
                    Parametro dp = ds.Parametro(rp.Numero);
                    if (dp == null)
                    {
                        ds.Parametros.Add(rp);
                        continue;
                    }
                    int di = dp.Resto, ri = rp.Resto;
                    string etiqueta = ri < rp.Lineas.Count ? rp.Lineas[ri] : null;
                    if (etiqueta != null && etiqueta.StartsWith("<") && etiqueta != "<g>" && di < dp.Lineas.Count
                        && dp.Lineas[di] == etiqueta && rp.Lineas.Count > ri + 2 && dp.Lineas.Count > di + 2)
                    {
                        dp.Lineas[di + 1] = rp.Lineas[ri + 1];
                    }
                    else
                    {
                        dp.Lineas.RemoveRange(di, dp.Lineas.Count - di);
                        dp.Lineas.AddRange(rp.Lineas.Skip(ri));
                    }
                }
            }
            return tocadas;
        }

        /// <summary>
        /// Reads every &lt;c&gt; and &lt;m&gt; block of a payload text. Lines may end with CR (as on the
        /// link), LF or CRLF.
        /// </summary>
        public static List<Bloque> Leer(string texto)
        {
            string[] lin = Regex.Split(texto, "\r\n|\r|\n");
            List<Bloque> bloques = new List<Bloque>();
            Bloque actual = null;
            int i = 0;
            while (i < lin.Length)
            {
                string l = lin[i++];
                if (l == "<c>" || l == "<m>")
                {
                    actual = new Bloque { Tipo = l.Substring(1, 1) };
                    bloques.Add(actual);
                }
                else if (l == "<s>" && actual != null && i + 1 < lin.Length)
                {
                    Seccion s = new Seccion { Numero = int.Parse(lin[i++]), Nombre = lin[i++] };
                    actual.Secciones.Add(s);
                    while (i < lin.Length && lin[i] != "</s>")
                    {
                        l = lin[i++];
                        if (l != "<p>")
                        {
                            s.Lineas.Add(l);
                            continue;
                        }
                        Parametro p = new Parametro();
                        for (int profundidad = 1; i < lin.Length; )
                        {
                            l = lin[i++];
                            if (l == "<p>")
                                profundidad++;
                            else if (l == "</p>" && --profundidad == 0)
                                break;
                            p.Lineas.Add(l);
                        }
                        int.TryParse(p.Lineas.FirstOrDefault(), out p.Numero);
                        s.Parametros.Add(p);
                    }
                    i++;
                }
            }
            return bloques;
        }
    }
}
