/*
 * Wraps a MeasMethod value for list controls, with value equality and a resource-string Text.
 * MeasMethods is the shared choice list and starts with NotSet. SolarModule.SetMeasureMethod and
 * Assign create fresh items of this type rather than taking entries from that list.
 */
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class MeasMethodItem
    {
        MeasMethod met;

        public MeasMethod Met
        {
            get { return met; }
            set { met = value; }
        }

        /// <summary>
        /// Equal by value, so that Mono's combo boxes find a module's own item in their lists.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is MeasMethodItem other && other.Met == Met;
        }

        public override int GetHashCode()
        {
            // Hashes the enum value alone, which agrees with Equals.
            return Met.GetHashCode();
        }

        public string Text {
            get
            {
                // NotSet has no case and shows Strings.None.
                switch (Met)
                {
                    case MeasMethod.STANDARD:
                        return Strings.MeasMethodStandard;
                    case MeasMethod.TRIKA1:
                        return Strings.MeasMethodTRIKA1;
                    default:
                        return Strings.None;
                }
            }
        }
        
        public static MeasMethodItem[] MeasMethods = new MeasMethodItem[] {
			new MeasMethodItem (){ Met=MeasMethod.NotSet},
			new MeasMethodItem (){ Met=MeasMethod.STANDARD},
			new MeasMethodItem (){ Met=MeasMethod.TRIKA1}
                                                     
                                                     
        };
    }
}
