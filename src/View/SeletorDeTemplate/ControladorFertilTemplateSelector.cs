/*
 * Picks which of twelve DataTemplates to show for a controller, based on the TipoControlador flags
 * of the bound item. OnSelectTemplate tests flag combinations in a fixed order and returns the
 * first matching template property, so combinations are checked before the single flags they
 * contain. The template properties are plain auto-properties with no defaults, so any one left
 * unassigned makes the selector return null for its case.
 */
using BasicFertil.Core.Enums;
using Xamarin.Forms;

namespace BasicFertil.SeletorDeTemplate
{
    public class ControladorFertilTemplateSelector : DataTemplateSelector
    {
        public DataTemplate TaxaVariadaComCorte
        {
            get;
            set;
        }

        public DataTemplate TaxaVariadaComDoisMotores
        {
            get;
            set;
        }

        public DataTemplate TaxaVariada
        {
            get;
            set;
        }

        public DataTemplate TaxaVariadaComDisco
        {
            get;
            set;
        }

        public DataTemplate TaxaVariadaComDiscoComDoisMotores
        {
            get;
            set;
        }

        public DataTemplate TaxaVariadaComDiscoComCorte
        {
            get;
            set;
        }

        public DataTemplate DoseComCorte
        {
            get;
            set;
        }

        public DataTemplate DoseComDoisMotores
        {
            get;
            set;
        }

        public DataTemplate Dose
        {
            get;
            set;
        }

        public DataTemplate DoseComDisco
        {
            get;
            set;
        }

        public DataTemplate DoseComDiscoComDoisMotores
        {
            get;
            set;
        }

        public DataTemplate DoseComDiscoComCorte
        {
            get;
            set;
        }

        /// <summary>
        /// Checks the TaxaVariada group first and falls back to the dose templates when that flag
        /// is absent; each branch needs every listed flag set, since HasFlag is true only when all
        /// bits of its argument are present.
        /// </summary>
        protected override DataTemplate OnSelectTemplate(object item, BindableObject container)
        {
            if (item is TipoControlador controlador)
            {
                // With TaxaVariada and Discado both set, TemCorte wins over TemDoisMotores: a
                // value carrying all four flags gets TaxaVariadaComDiscoComCorte.
                if (controlador.HasFlag(TipoControlador.TaxaVariada) && controlador.HasFlag(TipoControlador.Discado) && controlador.HasFlag(TipoControlador.TemCorte))
                {
                    return TaxaVariadaComDiscoComCorte;
                }
                else if (controlador.HasFlag(TipoControlador.TaxaVariada) && controlador.HasFlag(TipoControlador.Discado) && controlador.HasFlag(TipoControlador.TemDoisMotores))
                {
                    return TaxaVariadaComDiscoComDoisMotores;
                }
                else if (controlador.HasFlag(TipoControlador.TaxaVariada) && controlador.HasFlag(TipoControlador.TemCorte))
                {
                    return TaxaVariadaComCorte;
                }
                else if (controlador.HasFlag(TipoControlador.TaxaVariada) && controlador.HasFlag(TipoControlador.TemDoisMotores))
                {
                    return TaxaVariadaComDoisMotores;
                }
                else if (controlador.HasFlag(TipoControlador.TaxaVariada) && controlador.HasFlag(TipoControlador.Discado))
                {
                    return TaxaVariadaComDisco;
                }
                else if (controlador.HasFlag(TipoControlador.TaxaVariada))
                {
                    return TaxaVariada;
                }
                else if (controlador.HasFlag(TipoControlador.Discado) && controlador.HasFlag(TipoControlador.TemDoisMotores))
                {
                    return DoseComDiscoComDoisMotores;
                }
                else if (controlador.HasFlag(TipoControlador.Discado) && controlador.HasFlag(TipoControlador.TemCorte))
                {
                    return DoseComDiscoComCorte;
                }
                else if (controlador.HasFlag(TipoControlador.TemCorte))
                {
                    return DoseComCorte;
                }
                else if (controlador.HasFlag(TipoControlador.TemDoisMotores))
                {
                    return DoseComDoisMotores;
                }
                else if (controlador.HasFlag(TipoControlador.Discado))
                {
                    return DoseComDisco;
                }
                else
                {
                    return Dose;
                }
            }
            else
            {
                // Any item that is not a TipoControlador, null included, gets TaxaVariadaComCorte.
                return TaxaVariadaComCorte;
            }
        }
    }
}
