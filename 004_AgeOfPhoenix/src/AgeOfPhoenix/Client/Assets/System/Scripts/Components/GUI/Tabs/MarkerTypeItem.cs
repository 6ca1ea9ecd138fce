/*
 * A selectable marker-type entry that exposes its type and selection state for binding and reports
 * selection changes to listeners.
 */
using System;
using Binding;
using MelteLio.StrategyX.Common.Api;

namespace AgeOfPhoenix.Client.Assets.System.Scripts.Components.GUI.Tabs
{
    public class MarkerTypeItem : APropertyBindableBehaviour
    {
        private bool _selected;
        private KingdomMarkerType _type;

        [Bindable]
        public Enum Type
        {
            get { return _type; }
            // Type is exposed as Enum for binding, but the setter casts, so any enum other than
            // KingdomMarkerType throws.
            set { _type = (KingdomMarkerType)value; }
        }

        [Bindable]
        public bool Selected
        {
            get { return _selected; }
            set
            {
                // Setting the same value does nothing; a real change notifies StateChanged first,
                // then the bound view.
                if (value != _selected)
                {
                    _selected = value;
                    if (StateChanged != null)
                        StateChanged((KingdomMarkerType)Type, value);
                    RaisePropertyChanged("Selected");
                }
            }
        }

        public void Init(KingdomMarkerType type)
        {
            Type = type;

            MakeBindReadyAndRebindAll();
        }
        public event Action<KingdomMarkerType, bool> StateChanged;
    }
}
