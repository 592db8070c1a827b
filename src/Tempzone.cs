/*
 * Holds one zone's name, address, monitor-only flag and setpoint limits; both constructors default
 * the limits to 10 and 25, and ToString returns the name.
 */
using System;
namespace T28ConfigSoft
{
    public class Tempzone
    {
        public String name;
        public Int32 addr;
        public Boolean monitoronly;
        public Decimal minsetpoint;
        public Decimal maxsetpoint;
        public Tempzone(String name, int adr)
        {
            this.name = name;
            this.addr = adr;
            this.minsetpoint = 10;
            this.maxsetpoint = 25;
        }
        public Tempzone()
        {
            this.minsetpoint = 10;
            this.maxsetpoint = 25;
        }
        public override String ToString()
        {
            return name;
        }

        /// <summary>
        /// Encodes the minimum as 60 plus twice its value, so 10 gives 80; the setter reverses
        /// this, turning 80 back into 10.
        /// </summary>
        public int Busminsetp
        {
            get
            {
                // Convert.ToInt32 rounds ties to even, so 10.25 doubles to 20.5, becomes 20 and
                // encodes as 80.
                return 60 + Convert.ToInt32(2 * this.minsetpoint);
            }
            set
            {
                minsetpoint = Convert.ToDecimal(value - 60) / 2;
            }
        }
        public int Busmaxsetp
        {
            get
            {
                return 60 + Convert.ToInt32(2 * this.maxsetpoint);
            }
            set
            {
                maxsetpoint = Convert.ToDecimal(value - 60) / 2;
            }
        }
    }
}
