/*
 * Groups a list of pressure readings with three Pressure values named all, day and night averages.
 */
using System.Collections.Generic;

using System.Windows.Forms;


namespace Vallerix
{
    public class AmbulatoryMode
    {
        public List<Pressure> PressureList;
        public Pressure AllAverage;
        public Pressure DayAverage;
        public Pressure NightAverage;
    }
}
