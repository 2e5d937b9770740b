/*
 * Seven plain string properties with no logic; smdc, lb and bs each have a second field suffixed
 * 1, while rbq has none.
 */
using System;

namespace NordaLio.Model {
    public class FwAddress {
        
        public String smdc { get; set; }
        public String lb { get; set; }
        public String rbq { get; set; }
        public String bs { get; set; }
        public String smdc1 { get; set; }
        public String lb1 { get; set; }
        public String bs1 { get; set; }
    }
}
