/*
 * Holds six payment-related string settings behind plain get/set properties, with no validation,
 * conversion or logic beyond the constructor's defaults.
 */
namespace NordaLio.ShopManagement
{
    public class PayParamModel
    {
        private string _zfType;
        private string _scode;
        private string _insNo;
        private string _pubKey;
        private string _priKey;
        private string _ordPrefix;

        /// <summary>
        /// The constructor sets zfType and scode to empty strings through their setters. insNo,
        /// pubKey, priKey and ordPrefix stay null until they are assigned, so callers reading them
        /// on a fresh instance must handle null.
        /// </summary>
        public PayParamModel()
        {
            this.zfType = "";
            this.scode = "";
        }

        public string zfType
        {
            get
            {
                return this._zfType;
            }
            set
            {
                this._zfType = value;
            }
        }

        public string scode
        {
            get
            {
                return this._scode;
            }
            set
            {
                this._scode = value;
            }
        }

        public string insNo
        {
            get
            {
                return this._insNo;
            }
            set
            {
                this._insNo = value;
            }
        }

        /// <summary>
        /// pubKey and priKey keep whatever string they are given, including null or empty. Nothing
        /// here checks the key's format.
        /// </summary>
        public string pubKey
        {
            get
            {
                return this._pubKey;
            }
            set
            {
                this._pubKey = value;
            }
        }

        public string priKey
        {
            get
            {
                return this._priKey;
            }
            set
            {
                this._priKey = value;
            }
        }

        /// <summary>
        /// No default is set for this value, so a new instance returns null until a caller assigns
        /// it.
        /// </summary>
        public string ordPrefix
        {
            get
            {
                return this._ordPrefix;
            }
            set
            {
                this._ordPrefix = value;
            }
        }
    }
}
