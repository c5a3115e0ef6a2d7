// GC7890Device: a plain stand-in for the gas chromatograph that the driver (004) talks to. It is not the
// instrument and not its firmware; it exists so the driver can be tried and tested without hardware.
// This file: the console entry, the SOAP endpoint (HttpListener on 127.0.0.1 only) and a dispatcher that
// reads 003's GCDevice proxy attributes (SOAPAction "urn:#Op", Bare request/response element names) and
// serializes with 003's own schema types. The instrument state and the answers are in Device.cs.
// It neither issues nor checks licence keys: the RequestHeader (LicenseKey) of each call is skipped unread.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Net;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Web.Services.Protocols;
using System.Xml;
using System.Xml.Serialization;
using Agilent.Analytical.WS7890.Client;

namespace GC7890Device
{
    static class Program
    {
        public const string NS = "http://www.agilent.com/schemas/Analytical/Instrument/GC7890/2006/";
        public const string SoapNS = "http://schemas.xmlsoap.org/soap/envelope/";
        static readonly object s_logLock = new object();

        public static void Log(string fmt, params object[] a)
        {
            lock (s_logLock) Console.WriteLine(DateTime.Now.ToString("HH:mm:ss.fff ") + (a.Length == 0 ? fmt : string.Format(fmt, a)));
        }

        static int Main(string[] args)
        {
            Console.SetOut(new StreamWriter(Console.OpenStandardOutput()) { AutoFlush = true });
            int port = 9110;
            bool stdinEof = false;
            var dev = new Device();
            for (int i = 0; i < args.Length; i++)
            {
                switch (args[i])
                {
                    case "--model": dev.Model = args[++i]; break;
                    case "--firmware": dev.Firmware = args[++i]; break;
                    case "--serial": dev.Serial = args[++i]; break;
                    case "--exit-on-stdin-eof": stdinEof = true; break;
                    case "--als": dev.FitSampler(); break;
                    case "--npd": dev.FitNpd(); break;
                    default:
                        if (!int.TryParse(args[i], out port) || port < 1 || port > 65535)
                        {
                            Console.Error.WriteLine("usage: GC7890Device.exe [PORT=9110] [--model M] [--firmware A.01.07] [--serial S] [--als] [--npd] [--exit-on-stdin-eof]");
                            return 2;
                        }
                        break;
                }
            }
            var listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            try { listener.Start(); }
            catch (Exception x) { Console.Error.WriteLine("cannot listen on 127.0.0.1:{0}: {1}", port, x.Message); return 1; }
            var endpoint = new Endpoint(dev);
            Log("GC7890Device (instrument stand-in) listening on http://127.0.0.1:{0}/  model {1}, firmware {2}, serial {3}; {4} operations answered",
                port, dev.Model, dev.Firmware, dev.Serial, endpoint.AnsweredCount);
            var done = new ManualResetEvent(false);
            Console.CancelKeyPress += (s, e) => { e.Cancel = true; done.Set(); };
            // stdin lines are hardware happenings that no SOAP call causes (Device.Happen), e.g. "als-fault 12"
            if (stdinEof) new Thread(() => { string l; while ((l = Console.In.ReadLine()) != null) dev.Happen(l); done.Set(); }) { IsBackground = true }.Start();
            new Thread(() =>
            {
                while (listener.IsListening)
                {
                    HttpListenerContext ctx;
                    try { ctx = listener.GetContext(); } catch { break; }
                    ThreadPool.QueueUserWorkItem(_ => endpoint.Serve(ctx));
                }
            }) { IsBackground = true }.Start();
            new Thread(() => { while (!done.WaitOne(100)) try { dev.Tick(); } catch (Exception x) { Log("tick: {0}", x.Message); } }) { IsBackground = true }.Start();
            done.WaitOne();
            Log("stopping");
            dev.Shutdown();
            listener.Close();
            return 0;
        }
    }

    /// <summary>One web method of 003's GCDevice: its serializers built the way the SOAP client builds them.</summary>
    sealed class Operation
    {
        public string Name;
        public MethodInfo Method;
        XmlSerializer m_in, m_out;

        void Build()
        {
            if (m_in != null) return;
            var p = Method.GetParameters();
            var inMembers = p.Select(x => new XmlReflectionMember { MemberName = x.Name, MemberType = x.ParameterType, XmlAttributes = new XmlAttributes(x) }).ToArray();
            var outMembers = Method.ReturnType == typeof(void) ? new XmlReflectionMember[0] : new[] {
                new XmlReflectionMember { MemberName = Name + "Result", MemberType = Method.ReturnType, XmlAttributes = new XmlAttributes(Method.ReturnTypeCustomAttributes) } };
            // One importer per direction (Mono refuses two object-typed members in one importer).
            m_out = Serializer(Name + "Response", outMembers);
            m_in = Serializer(Name, inMembers);
        }

        static XmlSerializer Serializer(string element, XmlReflectionMember[] members)
        {
            var imp = new XmlReflectionImporter();
            imp.IncludeTypes(typeof(GCDevice));
            return XmlSerializer.FromMappings(new XmlMapping[] { imp.ImportMembersMapping(element, Program.NS, members, false) })[0];
        }

        public object Read(XmlReader body)
        {
            lock (this) Build();
            var r = (object[])m_in.Deserialize(body);
            return r.Length > 0 ? r[0] : null;
        }

        public void Write(XmlWriter w, object result)
        {
            lock (this) Build();
            // A null for an array answer becomes an empty array (the client reads an empty element).
            if (result == null && Method.ReturnType.IsArray) result = Array.CreateInstance(Method.ReturnType.GetElementType(), 0);
            m_out.Serialize(w, Method.ReturnType == typeof(void) ? new object[0] : new[] { result });
        }
    }

    /// <summary>The SOAP endpoint: takes the operation from SOAPAction, runs Device's handler, answers SOAP 1.1.</summary>
    sealed class Endpoint
    {
        readonly Device m_dev;
        readonly Dictionary<string, Operation> m_ops = new Dictionary<string, Operation>();

        public Endpoint(Device dev)
        {
            m_dev = dev;
            foreach (var m in typeof(GCDevice).GetMethods(BindingFlags.Public | BindingFlags.Instance))
            {
                var a = m.GetCustomAttribute<SoapDocumentMethodAttribute>();
                if (a == null || string.IsNullOrEmpty(a.Action)) continue;
                string name = a.Action.StartsWith("urn:#") ? a.Action.Substring(5) : a.Action;
                m_ops[name] = new Operation { Name = m.Name, Method = m };   // handlers go by the proxy's method name
            }
        }

        public int AnsweredCount { get { return m_ops.Values.Count(o => m_dev.Answers(o.Name)); } }

        public void Serve(HttpListenerContext ctx)
        {
            string op = (ctx.Request.Headers["SOAPAction"] ?? "").Trim().Trim('"');
            if (op.StartsWith("urn:#")) op = op.Substring(5);
            string note = "";
            int status = 200;
            MemoryStream ms;
            try
            {
                Operation o;
                if (ctx.Request.HttpMethod != "POST") throw new Fault("only SOAP POST requests are answered");
                if (!m_ops.TryGetValue(op, out o)) throw new Fault("unknown SOAPAction \"" + op + "\"");
                if (o.Name != op) op += "/" + o.Name;
                if (!m_dev.Answers(o.Name)) throw new Fault(op + " is not answered by the instrument stand-in");
                object arg = ReadBody(ctx.Request.InputStream, o);
                object result = m_dev.Invoke(o.Name, arg, out note);
                ms = Envelope(w => o.Write(w, result));
            }
            catch (Exception x)
            {
                while (x is TargetInvocationException && x.InnerException != null) x = x.InnerException;
                status = 500;
                note = "FAULT " + x.Message;
                for (var ix = x.InnerException; ix != null; ix = ix.InnerException) note += " <- " + ix.Message;
                ms = Envelope(w =>
                {
                    w.WriteStartElement("soap", "Fault", Program.SoapNS);
                    w.WriteElementString("faultcode", x is Fault ? "soap:Client" : "soap:Server");
                    w.WriteElementString("faultstring", x.Message);
                    w.WriteEndElement();
                });
            }
            Program.Log("{0} {1}", op, note);
            try
            {
                ctx.Response.StatusCode = status;
                ctx.Response.ContentType = "text/xml; charset=utf-8";
                ctx.Response.ContentLength64 = ms.Length;
                ctx.Response.OutputStream.Write(ms.GetBuffer(), 0, (int)ms.Length);
                ctx.Response.Close();
            }
            catch (Exception x) { Program.Log("{0}: answer not delivered: {1}", op, x.Message); }
        }

        static MemoryStream Envelope(Action<XmlWriter> body)
        {
            var ms = new MemoryStream();
            var w = XmlWriter.Create(ms, new XmlWriterSettings { Encoding = new UTF8Encoding(false) });
            w.WriteStartDocument();
            w.WriteStartElement("soap", "Envelope", Program.SoapNS);
            w.WriteAttributeString("xmlns", "xsi", null, "http://www.w3.org/2001/XMLSchema-instance");
            w.WriteAttributeString("xmlns", "xsd", null, "http://www.w3.org/2001/XMLSchema");
            w.WriteStartElement("soap", "Body", Program.SoapNS);
            body(w);
            w.WriteEndElement(); w.WriteEndElement(); w.WriteEndDocument(); w.Flush();
            return ms;
        }

        /// <summary>Skips the envelope and the soap:Header (the RequestHeader licence key is ignored) and reads the body element.</summary>
        static object ReadBody(Stream s, Operation o)
        {
            var r = XmlReader.Create(s, new XmlReaderSettings { IgnoreWhitespace = true, IgnoreComments = true });
            r.MoveToContent();
            if (!r.IsStartElement("Envelope", Program.SoapNS)) throw new Fault("not a SOAP 1.1 envelope");
            r.ReadStartElement();
            r.MoveToContent();
            if (r.IsStartElement("Header", Program.SoapNS)) r.Skip();
            r.MoveToContent();
            if (!r.IsStartElement("Body", Program.SoapNS)) throw new Fault("no soap:Body");
            if (r.IsEmptyElement) return null;
            r.ReadStartElement();
            r.MoveToContent();
            return r.NodeType == XmlNodeType.EndElement ? null : o.Read(r);
        }
    }

    /// <summary>A refusal that goes back to the caller as a soap:Client fault.</summary>
    sealed class Fault : Exception { public Fault(string m) : base(m) { } }
}
