using velrora.pro.api.Extensions;
using System;
using System.Collections.Generic;
using static System.Net.Mime.MediaTypeNames;

namespace velrora.pro.api
{
    public enum VpsSecurityMode
    {
        NONE,
        PASSWORD,
        SSHKEY
    }
}
