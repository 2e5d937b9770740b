// Stand-in for the host program's enums of clerk type and room status.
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
