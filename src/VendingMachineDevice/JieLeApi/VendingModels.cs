/*
 * Data shapes with no logic for deduction, reverse and face result exchanges. Deduction and
 * reverse replies share Data for the balance. A face result push nests its fields under body, and
 * the reply to a push nests gate, speech and screen instructions under body as FaceBody. No
 * property has a default, so references stay null and ints stay zero until set.
 */
namespace NordaLio.VendingMachineDevice.JieLeApi
{
    /// <summary>
    /// 扣款返回
    /// </summary>
    public class DeductionResult
    {
        /// <summary>
        /// With no name-mapping attributes, a serializer that binds by name reads and writes these
        /// exact lower-case keys, here and in the classes below.
        /// </summary>
        public int code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
    }

    /// <summary>
    /// 撤销参数
    /// </summary>
    public class ReverseParam
    {
        public string request_no { get; set; }
    }

    /// <summary>
    /// 撤销返回
    /// </summary>
    public class ReverseResult
    {
        public int code { get; set; }
        public string message { get; set; }
        public Data data { get; set; }
    }

    /// <summary>
    /// 返回数据
    /// </summary>
    public class Data
    {
        /// <summary>
        /// The balance is kept as text; nothing here parses or checks it as a number.
        /// </summary>
        public string balance { get; set; }
    }

    /// <summary>
    /// 人脸识别结果推送
    /// </summary>
    public class FaceResultModel
    {
        public FaceResultBody body { get; set; }
    }

    /// <summary>
    /// 人脸识别结果内容
    /// </summary>
    public class FaceResultBody
    {
        public string message_type { get; set; }
        public string sn { get; set; }
        public string sequence { get; set; }
        public string matched { get; set; }
        public string per_id { get; set; }
        public string face_imgdata { get; set; }
    }

    /// <summary>
    /// 人脸识别推送返回
    /// </summary>
    public class FacePushDataResult
    {
        public int code { get; set; }
        public string sequence { get; set; }
        public string msg { get; set; }
        public FaceBody body { get; set; }
    }

    /// <summary>
    /// 推送返回内容
    /// </summary>
    public class FaceBody
    {
        public GateCtrl gate_ctrl { get; set; }
        public string per_id { get; set; }
        public TTSModel tts { get; set; }
        public UIModel ui { get; set; }
        public string result_type { get; set; }
    }

    /// <summary>
    /// 闸门控制
    /// </summary>
    public class GateCtrl
    {
        /// <summary>
        /// open is a plain int, and no range is enforced on it here.
        /// </summary>
        public int open { get; set; }
    }

    /// <summary>
    /// 语音播报
    /// </summary>
    public class TTSModel
    {
        public string text { get; set; }
        public int is_female { get; set; }
    }

    /// <summary>
    /// 界面显示
    /// </summary>
    public class UIModel
    {
        public string text { get; set; }
    }
}
