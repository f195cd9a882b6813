/*
 * Holds one constraint's sensitivity figures after a solve and reads them against Info.Restricao,
 * so Info must be set before Type or Relevant is read.
 */
using System;
using System.Runtime.InteropServices;

namespace com.torroria.domain
{
    [ClassInterface(ClassInterfaceType.AutoDual)]
    [ComVisible(true)]
    public class LpSensitivity
    {

        public string Name { get; set; }
        public double DualValue { get; set; }
        public double From { get; set; }
        public double Till { get; set; }
        public double Result { get; set; }
        public ConstraintInfo Info { get; set; }
        public double Relax { get; set; }

        /// <summary>
        /// Approximately equal bounds mean a fixed value: a positive dual gives Fixed_Min, while
        /// zero or negative gives Fixed_Max. Otherwise Result touching Min or Max names the binding
        /// side, and anything else is UNDEFINED.
        /// </summary>
        public LpSensitivityType Type {
            get
            {
                var r = Info.Restricao;
                if (Utils.ApproximatelyEquals(r.Min, r.Max))
                {
                    if (DualValue > 0) return LpSensitivityType.Fixed_Min;

                    return LpSensitivityType.Fixed_Max;
                }

                if (Utils.ApproximatelyEquals(Result, r.Min))
                    return LpSensitivityType.Min;

                if (Utils.ApproximatelyEquals(Result, r.Max))
                    return LpSensitivityType.Max;

                return LpSensitivityType.UNDEFINED;
            }
        }

        /// <summary>
        /// Change over the range ends: with Result 10, From 8, Till 15 and DualValue 2, FromResult
        /// is -4 and TillResult is 10.
        /// </summary>
        public double FromResult => ((Result - From) * -1) * DualValue;
        public double TillResult => (Till - Result) * DualValue;

        /// <summary>
        /// A zero dual is never relevant. A bound counts when Result sits on it and it is not a 0
        /// minimum or an infinite maximum. A raw material left at zero is not relevant.
        /// </summary>
        public bool Relevant
        {
            get
            {
                var restricao = Info.Restricao;

                if (DualValue == 0)
                {
                    return false;
                }

                if (restricao.Min != 0 && Utils.ApproximatelyEquals(restricao.Min, Result))
                {
                    return true;
                }

                if (restricao.Max != double.PositiveInfinity && Utils.ApproximatelyEquals(restricao.Max, Result))
                {
                    return true;
                }

                if (Info.Type == ConstraintType.MATERIA_PRIMA && Result == 0)
                {
                    return false;
                }

                return true;
            }
                
        }

    }
}
