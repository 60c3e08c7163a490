// Stand-in for the WMI classes of System.Management, which under Mono throw NotImplementedException on Get().
// Only what velviza uses: clsSoftkey.Processador runs "Select ProcessorId From Win32_processor" and reads
// MO["ProcessorId"]. The answer comes from this machine: on x86 the CPUID leaf 1 EDX:EAX that Windows reports,
// rebuilt from /proc/cpuinfo; on ARM the MIDR_EL1 register; failing both, /etc/machine-id.
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;

namespace System.Management
{
    public class ManagementObjectSearcher
    {
        private readonly string consulta;

        public ManagementObjectSearcher(string queryString)
        {
            consulta = queryString;
        }

        public ManagementObjectCollection Get()
        {
            var m = Regex.Match(consulta ?? "", @"^\s*select\s+(.+?)\s+from\s+(\w+)", RegexOptions.IgnoreCase | RegexOptions.Singleline);
            var lista = new List<ManagementObject>();
            // Only Win32_Processor answers, always with a single object, and any WHERE clause is
            // ignored. WMI itself answers other classes too, with one object per processor.
            if (m.Success && m.Groups[2].Value.Equals("Win32_Processor", StringComparison.OrdinalIgnoreCase))
            {
                var campos = m.Groups[1].Value.Split(',').Select(c => c.Trim()).ToList();
                var props = new Dictionary<string, object>(StringComparer.OrdinalIgnoreCase);
                if (campos.Contains("*") || campos.Contains("ProcessorId", StringComparer.OrdinalIgnoreCase))
                    props["ProcessorId"] = Maquina.ProcessorId();
                lista.Add(new ManagementObject(props));
            }
            return new ManagementObjectCollection(lista);
        }
    }

    public class ManagementObjectCollection : IEnumerable
    {
        private readonly List<ManagementObject> itens;

        internal ManagementObjectCollection(List<ManagementObject> itens)
        {
            this.itens = itens;
        }

        public IEnumerator GetEnumerator() => itens.GetEnumerator();
    }

    public class ManagementBaseObject
    {
        private readonly Dictionary<string, object> propriedades;

        internal ManagementBaseObject(Dictionary<string, object> propriedades)
        {
            this.propriedades = propriedades;
        }

        public object this[string propertyName]
        {
            get
            {
                // A missing property throws ArgumentException here, where System.Management throws
                // ManagementException.
                if (!propriedades.TryGetValue(propertyName, out object valor))
                    throw new ArgumentException("Not found", nameof(propertyName));
                return valor;
            }
        }
    }

    public class ManagementObject : ManagementBaseObject
    {
        internal ManagementObject(Dictionary<string, object> propriedades) : base(propriedades) { }
    }

    internal static class Maquina
    {
        // CPUID leaf 1 EDX bits in the order Linux names them in the "flags" line (null = reserved bit).
        private static readonly string[] BitsEdx =
        {
            "fpu", "vme", "de", "pse", "tsc", "msr", "pae", "mce", "cx8", "apic", null, "sep", "mtrr", "pge", "mca", "cmov",
            "pat", "pse36", "pn", "clflush", null, "dts", "acpi", "mmx", "fxsr", "sse", "sse2", "ss", "ht", "tm", "ia64", "pbe"
        };

        internal static string ProcessorId()
        {
            return DeCpuinfoX86() ?? DeMidr() ?? DeMachineId() ?? "";
        }

        private static string DeCpuinfoX86()
        {
            if (!File.Exists("/proc/cpuinfo")) return null;
            var campos = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            foreach (string linha in File.ReadLines("/proc/cpuinfo"))
            {
                if (linha.Trim() == "") break;
                int p = linha.IndexOf(':');
                if (p > 0) campos[linha.Substring(0, p).Trim()] = linha.Substring(p + 1).Trim();
            }
            if (!campos.TryGetValue("cpu family", out string sFamilia) || !campos.TryGetValue("model", out string sModelo)
                || !campos.TryGetValue("flags", out string flags)) return null;
            campos.TryGetValue("stepping", out string sStepping);
            if (!int.TryParse(sFamilia, out int familia) || !int.TryParse(sModelo, out int modelo)) return null;
            int.TryParse(sStepping, out int stepping);

            uint eax = (uint)(stepping & 0xF) | (uint)(modelo & 0xF) << 4 | (uint)Math.Min(familia, 15) << 8
                       | (uint)((modelo >> 4) & 0xF) << 16 | (uint)Math.Max(familia - 15, 0) << 20;
            var ativos = new HashSet<string>(flags.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries));
            uint edx = 0;
            for (int i = 0; i < 32; i++)
                if (BitsEdx[i] != null && ativos.Contains(BitsEdx[i])) edx |= 1u << i;
            return edx.ToString("X8") + eax.ToString("X8");
        }

        private static string DeMidr()
        {
            const string arq = "/sys/devices/system/cpu/cpu0/regs/identification/midr_el1";
            if (!File.Exists(arq)) return null;
            string s = File.ReadAllText(arq).Trim();
            if (s.StartsWith("0x", StringComparison.OrdinalIgnoreCase)) s = s.Substring(2);
            return ulong.TryParse(s, NumberStyles.HexNumber, CultureInfo.InvariantCulture, out ulong midr) ? midr.ToString("X16") : null;
        }

        private static string DeMachineId()
        {
            foreach (string arq in new[] { "/etc/machine-id", "/var/lib/dbus/machine-id" })
            {
                if (!File.Exists(arq)) continue;
                string id = File.ReadAllText(arq).Trim();
                if (id.Length >= 16) return id.Substring(0, 16).ToUpperInvariant();
            }
            return null;
        }
    }
}
