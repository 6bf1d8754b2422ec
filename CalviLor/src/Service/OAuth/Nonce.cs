/*
 * Holds one nonce: its context, its code and a timestamp.
 */
using System;


namespace CalviLor.Service.OAuth
{
    public class Nonce
    {
        public String Context { get; set; }

        public String Code { get; set; }

        public DateTime Timestamp { get; set; }

        public Nonce()
        {
        }
    }
}
