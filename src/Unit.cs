/*
 * Holds a table of units for each physical quantity, plus a Units object that selects one entry by
 * name within a quantity's table. Each factor is the number of that unit in one of the table's
 * first unit, e.g. 1 m = 100 cm. Units keeps an index into its table, so Name and Factor always
 * refer to the same entry.
 */
using System.Collections.Generic;

namespace HelperControls
{
    public class Unit
    {
        public string name;
        public double factor;

        public Unit(string name, double factor)
        {
            this.name = name;
            this.factor = factor;
        }
    }

    public class Units
    {
        /// <summary>
        /// These static tables are shared by every Units instance. Current points at one of them,
        /// so a change made through Current is seen by every instance of that domain.
        /// </summary>
        static List<Unit> _length = new List<Unit> { new Unit("m", 1.0), new Unit("cm", 100.0), new Unit("mm", 1000.0),
            new Unit("in", 39.370079040527344), new Unit("ft", 3.2808399200439453), new Unit("yards", 1.0936130285263062),
            new Unit("miles", 0.0006210000137798488)};
        static List<Unit> _force = new List<Unit> { new Unit("kN", 1.0), new Unit("N", 1000.0),
            new Unit("MN", 0.0010000000474974513), new Unit("lb", 224.8090057373047)};
        static List<Unit> _moment = new List<Unit> { new Unit("kNm", 1.0), new Unit("Nm", 1000.0),
            new Unit("MNm", 0.0010000000474974513)};
        static List<Unit> _lineload = new List<Unit> { new Unit("kN/m", 1.0), new Unit("N/m", 1000.0),
            new Unit("MN/m", 0.0010000000474974513)};
        static List<Unit> _area = new List<Unit> { new Unit("m^2", 1.0), new Unit("cm^2", 10000.0),
            new Unit("mm^2", 1000000.0), new Unit("in^2", 1550.0030517578125), new Unit("ft^2", 10.763910293579102)};
        static List<Unit> _pressure = new List<Unit> { new Unit("MPa", 1.0), new Unit("N/mm2", 1.0),
            new Unit("N/cm2", 100.0), new Unit("Pa", 1000000.0), new Unit("kPa", 1000.0), new Unit("hPa", 10000.0),
            new Unit("bar", 10.0), new Unit("N/m2", 1000000.0), new Unit("kN/mm2", 0.0010000000474974513), new Unit("MN/m2", 1.0)};
        static List<Unit> _inertia = new List<Unit> { new Unit("m4", 1.0), new Unit("cm4", 100000000.0),
            new Unit("mm4", 999999995904.0)};
        static List<Unit> _nounits = new List<Unit> { new Unit("", 1.0)};
        /// <summary>
        /// The constructor always reassigns this. Any domain outside the listed cases also gets
        /// _length.
        /// </summary>
        public List<Unit> Current = _length;
        private UnitsDomain _domain;
        /// <summary>
        /// Position in Current of the selected unit. Only the Name setter sets it.
        /// </summary>
        int index;

        public Units(string name, UnitsDomain domain)
        {
            switch (domain) {
                case UnitsDomain.length:
                    Current = _length;
                    break;
                case UnitsDomain.force:
                    Current = _force;
                    break;
                case UnitsDomain.lineload:
                    Current = _lineload;
                    break;
                case UnitsDomain.area:
                    Current = _area;
                    break;
                case UnitsDomain.pressure:
                    Current = _pressure;
                    break;
                case UnitsDomain.moment:
                    Current = _moment;
                    break;
                case UnitsDomain.momentOfInertia:
                    Current = _inertia;
                    break;
                case UnitsDomain.unitless:
                    Current = _nounits;
                    break;
                default: Current = _length;
                    break;
            }
            // Name must be set after Current, because the setter searches Current.
            Name = name;
            _domain = domain;
        }

        /// <summary>
        /// Returns the factor of the named unit in this domain without changing the selection. For
        /// example, on a length Units, 'mm' returns 1000. A name not in Current leaves i equal to
        /// the table's count, and the indexer throws ArgumentOutOfRangeException.
        /// </summary>
        public double unitConverter(string name)
        {
            int i=0;
            foreach (var item in Current) {
                if (item.name == name) break;
                i++;
            }
            return Current[i].factor;
        }

        public string Name
        {
            get
            {
                return Current[index].name;
            }
            set
            {
                // Linear search. A missing name sets index to Current.Count, after which the Name
                // and Factor getters throw.
                int i = 0;
                foreach (var item in Current) {
                    if (item.name == value) {
                        break;
                    }
                    i++;
                }
                index = i;
            }
        }

        /// <summary>
        /// For example, Units("cm", length) has index 1 and Factor 100.
        /// </summary>
        public double Factor
        {
            get
            {
                return Current[index].factor;
            }
        }
    }
}
