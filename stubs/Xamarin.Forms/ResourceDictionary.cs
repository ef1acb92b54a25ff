// Stand-in for Xamarin.Forms (Xamarin.Forms.ResourceDictionary): a plain working replacement.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Collections.Specialized;
using System.Linq;

namespace Xamarin.Forms
{
    public class ResourceDictionary : IDictionary<string, object>
    {
        readonly Dictionary<string, object> _inner = new Dictionary<string, object>();
        readonly ObservableCollection<ResourceDictionary> _merged = new ObservableCollection<ResourceDictionary>();

        public ResourceDictionary() => _merged.CollectionChanged += OnMergedChanged;

        // Raised when a value here or in a merged dictionary is added, replaced or removed.
        internal event EventHandler ValuesChanged;

        public ICollection<ResourceDictionary> MergedDictionaries => _merged;

        // Set by the XAML loader, which also merges the dictionary the Source names.
        public Uri Source { get; set; }

        public int Count => _inner.Count;
        public ICollection<string> Keys => _inner.Keys;
        public ICollection<object> Values => _inner.Values;

        public object this[string index]
        {
            get
            {
                if (TryGetValue(index, out var value))
                    return value;
                throw new KeyNotFoundException($"The resource '{index}' is not present in the dictionary.");
            }
            set
            {
                _inner[index] = value;
                OnValuesChanged();
            }
        }

        public void Add(string key, object value)
        {
            if (ContainsKey(key))
                throw new ArgumentException($"A resource with the key '{key}' is already present in the ResourceDictionary.");
            _inner.Add(key, value);
            OnValuesChanged();
        }

        // Implicit styles are keyed by TargetType.FullName; class styles are kept, per class name, in a list of styles.
        public void Add(Style style)
        {
            if (string.IsNullOrEmpty(style.Class))
            {
                Add(style.TargetType.FullName, style);
                return;
            }
            var key = Style.StyleClassPrefix + style.Class;
            // Xamarin.Forms adds the style to the list it found and stores that same list again.
            // This stub copies that list first, so a list found through a merged dictionary stays
            // unchanged and only the copy, stored here, gets the new style.
            var classes = TryGetValue(key, out var existing) && existing is IList<Style> list ? new List<Style>(list) : new List<Style>();
            classes.Add(style);
            this[key] = classes;
        }

        public void Add(ResourceDictionary mergeResourceDictionary) => _merged.Add(mergeResourceDictionary);

        public void Clear()
        {
            _inner.Clear();
            OnValuesChanged();
        }

        public bool Remove(string key)
        {
            if (!_inner.Remove(key))
                return false;
            OnValuesChanged();
            return true;
        }

        public bool ContainsKey(string key) => _inner.ContainsKey(key);

        // Own values first, then the merged dictionaries, the last merged first.
        public bool TryGetValue(string key, out object value)
        {
            if (_inner.TryGetValue(key, out value))
                return true;
            for (int i = _merged.Count - 1; i >= 0; i--)
                if (_merged[i] != null && _merged[i].TryGetValue(key, out value))
                    return true;
            value = null;
            return false;
        }

        public IEnumerator<KeyValuePair<string, object>> GetEnumerator() => _inner.GetEnumerator();

        IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

        bool ICollection<KeyValuePair<string, object>>.IsReadOnly => false;

        void ICollection<KeyValuePair<string, object>>.Add(KeyValuePair<string, object> item) => Add(item.Key, item.Value);

        bool ICollection<KeyValuePair<string, object>>.Contains(KeyValuePair<string, object> item)
            => ((ICollection<KeyValuePair<string, object>>)_inner).Contains(item);

        void ICollection<KeyValuePair<string, object>>.CopyTo(KeyValuePair<string, object>[] array, int arrayIndex)
            => ((ICollection<KeyValuePair<string, object>>)_inner).CopyTo(array, arrayIndex);

        bool ICollection<KeyValuePair<string, object>>.Remove(KeyValuePair<string, object> item)
            => ((ICollection<KeyValuePair<string, object>>)_inner).Contains(item) && Remove(item.Key);

        void OnMergedChanged(object sender, NotifyCollectionChangedEventArgs e)
        {
            foreach (var old in e.OldItems?.OfType<ResourceDictionary>() ?? Enumerable.Empty<ResourceDictionary>())
                old.ValuesChanged -= OnMergedValuesChanged;
            foreach (var added in e.NewItems?.OfType<ResourceDictionary>() ?? Enumerable.Empty<ResourceDictionary>())
                added.ValuesChanged += OnMergedValuesChanged;
            OnValuesChanged();
        }

        void OnMergedValuesChanged(object sender, EventArgs e) => OnValuesChanged();

        void OnValuesChanged() => ValuesChanged?.Invoke(this, EventArgs.Empty);
    }
}
