// Stand-in for Xamarin.Forms (Xamarin.Forms.BindableObject): a plain working replacement of the property system.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Runtime.CompilerServices;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    public abstract class BindableObject : INotifyPropertyChanged, IDynamicResourceHandler
    {
        public static readonly BindableProperty BindingContextProperty = BindableProperty.Create(nameof(BindingContext), typeof(object),
            typeof(BindableObject), null, propertyChanged: (b, o, n) => b.BindingContextChangedCore());

        // Per property: the local value (SetValue, bindings, dynamic resources) wins over the low value (style setters, or
        // the inherited BindingContext), which wins over the default.
        sealed class Slot
        {
            public BindableProperty Property;
            public object Local, Low, Default;
            public bool HasLocal, HasLow, HasDefault;
            public BindingExpression Binding;
            public string DynamicKey;
        }

        readonly Dictionary<BindableProperty, Slot> _slots = new Dictionary<BindableProperty, Slot>();

        public event PropertyChangedEventHandler PropertyChanged;
        public event PropertyChangingEventHandler PropertyChanging;
        public event EventHandler BindingContextChanged;

        public object BindingContext
        {
            get => GetValue(BindingContextProperty);
            set => SetValue(BindingContextProperty, value);
        }

        Slot GetSlot(BindableProperty property, bool create)
        {
            if (property == null)
                throw new ArgumentNullException(nameof(property));
            if (!_slots.TryGetValue(property, out var slot) && create)
                _slots[property] = slot = new Slot { Property = property };
            return slot;
        }

        object DefaultOf(Slot slot)
        {
            if (!slot.HasDefault)
            {
                slot.Default = slot.Property.GetDefaultValue(this);
                slot.HasDefault = true;
            }
            return slot.Default;
        }

        object Effective(Slot slot) => slot.HasLocal ? slot.Local : slot.HasLow ? slot.Low : DefaultOf(slot);

        public object GetValue(BindableProperty property)
        {
            var slot = GetSlot(property, property.DefaultValueCreator != null);
            return slot == null ? property.DefaultValue : Effective(slot);
        }

        public void SetValue(BindableProperty property, object value)
        {
            if (property?.IsReadOnly == true)
                throw new InvalidOperationException($"The BindableProperty \"{property.PropertyName}\" is readonly.");
            SetLocal(property, value, false);
        }

        public void SetValue(BindablePropertyKey propertyKey, object value)
            => SetLocal((propertyKey ?? throw new ArgumentNullException(nameof(propertyKey))).BindableProperty, value, false);

        void SetLocal(BindableProperty property, object value, bool fromBinding)
        {
            var slot = GetSlot(property, true);
            if (!fromBinding)
            {
                slot.DynamicKey = null;
                if (slot.Binding != null && (slot.Binding.Mode == BindingMode.OneWay || slot.Binding.Mode == BindingMode.OneTime))
                    RemoveBinding(property);
            }
            if (!TypeConversion.TryConvert(value, property.ReturnType, out var converted))
            {
                if (fromBinding)
                    return;
                // A value that TypeConversion cannot turn into the return type throws here when
                // set directly, unlike Xamarin.Forms, which logs a warning and leaves the property
                // unchanged; a value from a binding is dropped here without an error.
                throw new ArgumentException($"Value of type {value?.GetType().Name ?? "null"} is not of type {property.ReturnType.Name} ({property.PropertyName})");
            }
            if (!Accept(property, ref converted, !fromBinding))
                return;
            Store(slot, false, false, converted);
            if (!fromBinding)
                slot.Binding?.OnTargetChanged();
        }

        bool Accept(BindableProperty property, ref object value, bool throwIfInvalid)
        {
            if (property.ValidateValue != null && !property.ValidateValue(this, value))
            {
                if (throwIfInvalid)
                    throw new ArgumentException($"Value was an invalid value for {property.PropertyName}", "value");
                return false;
            }
            if (property.CoerceValue != null)
                value = property.CoerceValue(this, value);
            return true;
        }

        // Stores a value in a layer, raising the change notifications when the effective value changes.
        void Store(Slot slot, bool low, bool clear, object value)
        {
            object old = Effective(slot);
            object now = low ? (slot.HasLocal ? slot.Local : clear ? DefaultOf(slot) : value)
                : clear ? (slot.HasLow ? slot.Low : DefaultOf(slot)) : value;
            // Every property, BindingContext included, is compared with Equals. Xamarin.Forms
            // compares BindingContext by reference, so there a new but equal context object still
            // raises the change and re-applies the bindings, while here it raises no notification
            // and re-applies no binding.
            bool changed = !Equals(old, now);
            var property = slot.Property;
            if (changed)
            {
                OnPropertyChanging(property.PropertyName);
                property.PropertyChanging?.Invoke(this, old, now);
            }
            if (low)
            {
                slot.HasLow = !clear;
                slot.Low = clear ? null : value;
            }
            else
            {
                slot.HasLocal = !clear;
                slot.Local = clear ? null : value;
            }
            if (changed)
            {
                property.PropertyChanged?.Invoke(this, old, now);
                OnPropertyChanged(property.PropertyName);
            }
        }

        internal void SetValueFromBinding(BindableProperty property, object value) => SetLocal(property, value, true);

        // The low layer: style setters and the inherited BindingContext.
        internal void SetLowValue(BindableProperty property, object value)
        {
            if (!TypeConversion.TryConvert(value, property.ReturnType, out var converted) || !Accept(property, ref converted, false))
                return;
            var slot = GetSlot(property, true);
            if (!slot.HasLow || !Equals(slot.Low, converted))
                Store(slot, true, false, converted);
        }

        internal void ClearLowValue(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot != null && slot.HasLow)
                Store(slot, true, true, null);
        }

        public void SetBinding(BindableProperty targetProperty, BindingBase binding)
        {
            if (binding == null)
                throw new ArgumentNullException(nameof(binding));
            var slot = GetSlot(targetProperty, true);
            slot.Binding?.Unapply();
            slot.DynamicKey = null;
            slot.Binding = new BindingExpression(binding, this, targetProperty);
            slot.Binding.Apply();
        }

        public void RemoveBinding(BindableProperty property)
        {
            var slot = GetSlot(property, false);
            if (slot?.Binding == null)
                return;
            slot.Binding.Unapply();
            slot.Binding = null;
        }

        // Not in Xamarin.Forms: the binding set on a property, or null (the console host shows bound commands).
        public BindingBase GetBinding(BindableProperty property) => GetSlot(property, false)?.Binding?.Binding;

        public void SetDynamicResource(BindableProperty property, string key)
        {
            if (string.IsNullOrEmpty(key))
                throw new ArgumentNullException(nameof(key));
            var slot = GetSlot(property, true);
            if (slot.Binding != null)
                RemoveBinding(property);
            slot.DynamicKey = key;
            ApplyDynamicResource(slot);
        }

        void ApplyDynamicResource(Slot slot)
        {
            if (TryFindResource(slot.DynamicKey, out var value)
                && TypeConversion.TryConvert(value, slot.Property.ReturnType, out var converted) && Accept(slot.Property, ref converted, false))
                Store(slot, false, false, converted);
        }

        // Re-reads every dynamic resource of this object (after its resource chain changed).
        internal void RefreshDynamicResources()
        {
            List<Slot> dynamic = null;
            foreach (var slot in _slots.Values)
                if (slot.DynamicKey != null)
                    (dynamic ??= new List<Slot>()).Add(slot);
            if (dynamic != null)
                foreach (var slot in dynamic)
                    if (slot.DynamicKey != null)
                        ApplyDynamicResource(slot);
        }

        internal virtual bool TryFindResource(string key, out object value)
        {
            value = null;
            return false;
        }

        public static void SetInheritedBindingContext(BindableObject bindable, object value)
            => bindable?.SetLowValue(BindingContextProperty, value);

        void BindingContextChangedCore()
        {
            ApplyBindings(true);
            OnBindingContextChanged();
        }

        void ApplyBindings(bool contextOnly)
        {
            List<BindingExpression> bindings = null;
            foreach (var slot in _slots.Values)
                if (slot.Binding != null && (!contextOnly || slot.Binding.UsesContext))
                    (bindings ??= new List<BindingExpression>()).Add(slot.Binding);
            if (bindings != null)
                foreach (var binding in bindings)
                    binding.Apply();
        }

        protected virtual void OnBindingContextChanged() => BindingContextChanged?.Invoke(this, EventArgs.Empty);

        protected virtual void OnPropertyChanged([CallerMemberName] string propertyName = null)
            => PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));

        protected virtual void OnPropertyChanging([CallerMemberName] string propertyName = null)
            => PropertyChanging?.Invoke(this, new PropertyChangingEventArgs(propertyName));
    }
}
