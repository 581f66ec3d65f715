/*
 * Wraps a Celltech value for list controls, with value equality and a resource-string Text.
 * Through CellMats it also gives the list of cell materials that fit the technology. CellTechs is
 * the shared choice list and starts with NotSet. CellMats hands back one of CellmatItem's shared
 * static arrays, not a copy, so a change to such an array shows for every technology mapped to it.
 */
using Miritra.Zaltanex.TRI_KA_2.Resources;

namespace Miritra.Zaltanex.TRI_KA_2.Businesslogic
{
    class CelltechItem
    {
        Celltech tech;

        public Celltech Tech
        {
            get { return tech; }
            set { tech = value; }
        }

        /// <summary>
        /// Equal by value, so that Mono's combo boxes find a module's own item in their lists.
        /// </summary>
        public override bool Equals(object obj)
        {
            return obj is CelltechItem other && other.Tech == Tech;
        }

        public override int GetHashCode()
        {
            // Hashes the enum value alone, which agrees with Equals.
            return Tech.GetHashCode();
        }

        public string Text { 
            get  
            {
                // NotSet has no case and shows Strings.None, as does any unlisted value.
                switch (Tech)
                {
                    case Celltech.ZELLENTYP_DUENNFILM:
                        return Strings.CellTechThinFilm;
                    case Celltech.ZELLENTYP_MONOKRISTALLIEN:
                        return Strings.CellTechMono;
                    case Celltech.ZELLENTYP_POLYKRISTALLIEN:
                        return Strings.CellTechPoly;
                    case Celltech.ZELLENTYP_TANDEM:
                        return Strings.CellTechTandem;
                    case Celltech.ZELLENTYP_TRIJ:
                        return Strings.CellTechTRIJ;
                    case Celltech.ZELLENTYP_UNBEKANNT:
                        return Strings.CellTechUnknown;
                    default:
                        return Strings.None;
                }
            }
        }

        public CellmatItem[] CellMats
        {
            get {
                // NotSet takes the default branch and gets the full CellMaterials list, so a
                // module with no technology chosen can still pick any material.
                switch (Tech)
                {
                    case Celltech.ZELLENTYP_DUENNFILM:
                        return CellmatItem.CellMaterials_DUENNFILM;
                    case Celltech.ZELLENTYP_MONOKRISTALLIEN:
                        return CellmatItem.CellMaterials_MONOKRISTALLIEN;
                    case Celltech.ZELLENTYP_POLYKRISTALLIEN:
                        return CellmatItem.CellMaterials_POLYKRISTALLIEN;
                    case Celltech.ZELLENTYP_TANDEM:
                        return CellmatItem.CellMaterials_TANDEM;
                    case Celltech.ZELLENTYP_TRIJ:
                        return CellmatItem.CellMaterials_TRIJ;
                    case Celltech.ZELLENTYP_UNBEKANNT:
                        return CellmatItem.CellMaterials_UNBEKANNT;
                    default:
                        return CellmatItem.CellMaterials;
                }
            } 
                
        }

        /// <summary>
        /// Array order is the order of the choices, with NotSet first.
        /// </summary>
        public static CelltechItem[]  CellTechs = new CelltechItem[] {
			new CelltechItem (){ Tech=Celltech.NotSet},
			new CelltechItem (){ Tech=Celltech.ZELLENTYP_DUENNFILM},
			new CelltechItem (){ Tech=Celltech.ZELLENTYP_MONOKRISTALLIEN},
			new CelltechItem (){ Tech=Celltech.ZELLENTYP_POLYKRISTALLIEN},
			new CelltechItem (){ Tech=Celltech.ZELLENTYP_TANDEM},
			new CelltechItem (){ Tech=Celltech.ZELLENTYP_TRIJ},
            new CelltechItem (){ Tech=Celltech.ZELLENTYP_UNBEKANNT}	
        };
    }
}
