/*
 * Pairs a list of pressure readings with one Pressure value named as their overall average.
 */
using System.Collections.Generic;

using System.Windows.Forms;


namespace Vallerix
{
    public class CasualMode
    {
        public List<Pressure> PressureList;
        public Pressure AllAverage;
    }
}
