/*
 * Thirteen plain string properties with no logic or validation; even regTime, regDays and bindTime
 * are kept as text, so any parsing falls to callers.
 */
using System;

namespace NordaLio.Model {
    public class KeepShopAliveResModel {
        public String type { get; set; }
        public String ccode { get; set; }
        public String scode { get; set; }
        public String siteNum { get; set; }
        public String status { get; set; }
        public String regStatus { get; set; }
        public String regTime { get; set; }
        public String regDays { get; set; }
        public String bindStatus { get; set; }
        public String bindTime { get; set; }
        public String state { get; set; }
        public String code { get; set; }
        public String message { get; set; }
    }
}
