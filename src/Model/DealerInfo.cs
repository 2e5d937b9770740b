/*
 * Holds a dealer's name, company and phone as plain string properties.
 */
using System;

namespace NordaLio.Model {
    public class DealerInfo {
        
        public String name { get; set; }
        public String company { get; set; }
        public String phone { get; set; }
    }
}
