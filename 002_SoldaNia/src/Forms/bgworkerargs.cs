/*
 * Plain holder for a shift pattern string and a start and end time.
 */
using System;
using System.Windows.Forms;

namespace SoldaNia.Forms
{
    class bgworkerargs
    {
        public string schichtmuster;
        public DateTime start;
        public DateTime end;
    }
}
