/*
 * Describes hardware as a type string, one Manufactor (no and name) and a list of Devinfo entries,
 * each holding no and num strings.
 */
using System.Collections.Generic;

namespace NordaLio.Model{
    public class HardDeviceInfo {
        public string type { get; set; }
        public Manufactor fac { get; set; }
        public List<Devinfo> devinfo { get; set; }

    }

    public class Manufactor {

        public string no { get; set; }
        public string name { get; set; }
    }

    public class Devinfo {

        public string no { get; set; }
        public string num { get; set; }
    }
}
