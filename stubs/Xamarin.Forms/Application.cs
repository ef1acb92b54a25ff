// Stand-in for Xamarin.Forms (Xamarin.Forms.Application): a plain working replacement; the root of the element tree (its
// resources are the last step of every lookup) and the owner of the application-wide modal stack.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;

namespace Xamarin.Forms
{
    public class Application : Element, IResourcesProvider
    {
        static Application s_current;

        readonly ObservableCollection<Element> _internalChildren;
        readonly List<Page> _modalStack = new List<Page>();
        ReadOnlyCollection<Element> _logicalChildren;
        Page _mainPage;

        public Application()
        {
            _internalChildren = ChildCollection<Element>.For(this);
            Device.CaptureMainContext();
            Current = this;
        }

        // Setting it re-applies the resources and styles of its pages (every lookup ends at Current.Resources).
        public static Application Current
        {
            get => s_current;
            set
            {
                if (s_current == value)
                    return;
                s_current = value;
                value?.RefreshTree();
            }
        }

        internal override ReadOnlyCollection<Element> LogicalChildrenInternal => _logicalChildren ??= new ReadOnlyCollection<Element>(_internalChildren);

        // Setting it parents the page and makes it appear (the previous one disappears).
        public Page MainPage
        {
            get => _mainPage;
            set
            {
                if (value == null)
                    throw new ArgumentNullException(nameof(value));
                if (_mainPage == value)
                    return;
                OnPropertyChanging();
                var old = _mainPage;
                old?.SendDisappearing();
                _mainPage = value;
                if (old != null)
                    _internalChildren.Remove(old);
                _internalChildren.Add(value);
                if (_modalStack.Count == 0)
                    value.SendAppearing();
                OnPropertyChanged();
            }
        }

        public ResourceDictionary Resources
        {
            get => ResourcesCore;
            set => ResourcesCore = value;
        }

        bool IResourcesProvider.IsResourcesCreated => IsResourcesCreatedCore;

        internal IReadOnlyList<Page> ModalStackInternal => _modalStack;

        // The page on top: the last modal, else the main page.
        Page TopPage => _modalStack.LastOrDefault() ?? _mainPage;

        // Modal pages and popups parented here are tracked as children too (BindingContext, resource refresh).
        internal void OnTopLevelChanged(Element element, bool attached)
        {
            if (element != _mainPage)
                TrackChild(element, attached);
        }

        internal void PushModalCore(Page page)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (_modalStack.Contains(page))
                throw new InvalidOperationException("The page is already on the modal stack.");
            TopPage?.SendDisappearing();
            _modalStack.Add(page);
            page.Parent = this;
            page.SendAppearing();
        }

        internal Page PopModalCore(Page page)
        {
            bool top = page == _modalStack.LastOrDefault();
            if (top)
                page.SendDisappearing();
            _modalStack.Remove(page);
            if (page.Parent == this)
                page.Parent = null;
            if (top)
                TopPage?.SendAppearing();
            return page;
        }

        protected virtual void OnStart()
        {
        }

        public void SendStart() => OnStart();

        public void Quit() => Device.PlatformServices?.QuitApplication();
    }
}
