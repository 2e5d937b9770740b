using System;
using System.Collections.Generic;
using System.Data;

namespace TZXMCBussinessLibrary.SQPractice
{
    public enum ClerkType
    {
        TeChnician
    }

    public enum gEmProRoomStatus
    {
        Reserve
    }
}
