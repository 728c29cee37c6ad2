// Stand-in for the licence dongle (USB key) wrapper, which cannot be had here: it answers as the
// wrapper does with no key plugged in. It grants no licence and no extension; the connection-string
// parts follow the form that Form1denglu itself spells out.
using System;

namespace JALBELIO
{
    public class x8af980b713beaaf2
    {
        public string xe69e9a43448a2e6c()
        {
            return "Provider=Microsoft.Jet.OLEDB.4.0;Data Source= ";
        }

        public string x93fb1fe9ca6fdbc4()
        {
            return "\\data\\db1.mdb;Persist Security Info=False;Jet OLEDB:Database Password=DB_PASSWORD";
        }

        public void xb6d1f9256ea3570f()
        {
        }

        public string x053949035e0d06ff()
        {
            return "未检测到加密狗，请插上加密狗后重新启动软件";
        }

        public void xc99bf94178c2a850()
        {
            throw new InvalidOperationException(x053949035e0d06ff());
        }
    }
}
