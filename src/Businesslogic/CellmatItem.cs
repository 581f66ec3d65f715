/*
 * Wraps a Cellmat value in an object that list controls can show and compare. Text turns the value
 * into a resource string, and Equals and GetHashCode make two wrappers with the same value
 * interchangeable. The static arrays are fixed choice lists, and each one starts with a NotSet
 * entry. CelltechItem.CellMats picks one of these arrays by cell technology and falls back to
 * CellMaterials, the full list. Every caller shares the arrays and their items, so
 * SolarModule.Assign copies the value into a new wrapper instead of pointing at these.
 */
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class CellmatItem
    {
        Cellmat mat;

        public Cellmat Mat
        {
            get { return mat; }
            set { mat = value; }
        }

        /// <summary>
        /// Equal by value, so that Mono's combo boxes find a module's own item in their lists.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CellmatItem other && other.Mat == Mat;
        }

        public override int GetHashCode()
        {
            // Hashes the enum value alone, which agrees with Equals, so equal wrappers get equal
            // hash codes.
            return Mat.GetHashCode();
        }

        public string Text {
            get
            {
                // NotSet has no case of its own, so it takes the default branch and shows
                // Strings.None, as does any value not listed here.
                switch (Mat)
                {
                    case Cellmat.ZELLENMATERIAL_SILIZIUM:
                        return Strings.CellMatSilizium;
                    case Cellmat.ZELLENMATERIAL_ASILIZIUM:
                        return Strings.CellMatASilizium;
                    case Cellmat.ZELLENMATERIAL_CDTECDS:
                        return Strings.CellMatCDTECDS;
                    case Cellmat.ZELLENMATERIAL_CIGS:
                        return Strings.CellMatCIGS;
                    case Cellmat.ZELLENMATERIAL_CIS:
                        return Strings.CellMatCIS;
                    case Cellmat.ZELLENMATERIAL_AUK:
                        return Strings.CellMatAUK;
                    case Cellmat.ZELLENMATERIAL_AMK:
                        return Strings.CellMatAMK;
                    case Cellmat.ZELLENMATERIAL_UNBEKANNT:
                        return Strings.CellMatUnknown;
                    default:
                        return Strings.None;
                }
            }
        }
        
        /// <summary>
        /// Full list, returned by CelltechItem.CellMats for NotSet and for any technology without
        /// its own list. It is the only array that holds all eight material values besides NotSet.
        /// As a public static field that is not readonly, replacing it changes what every later
        /// CellMats call returns.
        /// </summary>
        public static CellmatItem[] CellMaterials = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_ASILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CDTECDS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CIGS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CIS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_AUK},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_AMK},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_UNBEKANNT}
                                                     
                                                     
        };

        /// <summary>
        /// Same as the full list without AUK and AMK.
        /// </summary>
        public static CellmatItem[] CellMaterials_DUENNFILM = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_ASILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CDTECDS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CIGS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_CIS},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_UNBEKANNT}
        };

        /// <summary>
        /// Same contents as CellMaterials_POLYKRISTALLIEN, but the item objects are separate.
        /// </summary>
        public static CellmatItem[] CellMaterials_MONOKRISTALLIEN = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM}
        };

        public static CellmatItem[] CellMaterials_POLYKRISTALLIEN = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM}
        };

        /// <summary>
        /// Leaves out CDTECDS, CIGS, CIS and AUK from the full list.
        /// </summary>
        public static CellmatItem[] CellMaterials_TANDEM = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_ASILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_AMK},
            new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_UNBEKANNT}
        };

        /// <summary>
        /// The only list without a SILIZIUM entry; besides NotSet it offers ASILIZIUM alone.
        /// </summary>
        public static CellmatItem[] CellMaterials_TRIJ = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_ASILIZIUM}
        };

        /// <summary>
        /// NotSet, SILIZIUM and UNBEKANNT only.
        /// </summary>
        public static CellmatItem[] CellMaterials_UNBEKANNT = new CellmatItem[] {
			new CellmatItem (){ Mat=Cellmat.NotSet},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_SILIZIUM},
			new CellmatItem (){ Mat=Cellmat.ZELLENMATERIAL_UNBEKANNT}
        };
    }
}
