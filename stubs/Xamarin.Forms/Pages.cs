// Stand-in for Xamarin.Forms (Xamarin.Forms.Page, ContentPage, NavigationPage, IPageContainer<T>, INavigation,
// and the navigation they share): a plain working replacement, no renderer; navigation completes at once.
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using System.Threading.Tasks;

namespace Xamarin.Forms
{
    public interface INavigation
    {
        IReadOnlyList<Page> ModalStack { get; }
        IReadOnlyList<Page> NavigationStack { get; }
        Task<Page> PopAsync();
        Task<Page> PopAsync(bool animated);
        Task<Page> PopModalAsync();
        Task<Page> PopModalAsync(bool animated);
        Task PushAsync(Page page);
        Task PushAsync(Page page, bool animated);
        Task PushModalAsync(Page page);
        Task PushModalAsync(Page page, bool animated);
        void RemovePage(Page page);
    }

    public interface IPageContainer<out T> where T : Page
    {
        T CurrentPage { get; }
    }

    public class Page : VisualElement
    {
        public static readonly BindableProperty TitleProperty = BindableProperty.Create(nameof(Title), typeof(string), typeof(Page), null);
        public static readonly BindableProperty PaddingProperty = BindableProperty.Create(nameof(Padding), typeof(Thickness), typeof(Page), default(Thickness));

        ReadOnlyCollection<Element> _logicalChildren;
        bool _hasAppeared;

        public Page() => InternalChildren = ChildCollection<Element>.For(this);

        public event EventHandler Appearing;
        public event EventHandler Disappearing;

        // Public (EditorBrowsable never) in Xamarin.Forms too; a ContentPage holds its Content here.
        public ObservableCollection<Element> InternalChildren { get; }

        internal override ReadOnlyCollection<Element> LogicalChildrenInternal => _logicalChildren ??= new ReadOnlyCollection<Element>(InternalChildren);

        public string Title
        {
            get => (string)GetValue(TitleProperty);
            set => SetValue(TitleProperty, value);
        }

        public Thickness Padding
        {
            get => (Thickness)GetValue(PaddingProperty);
            set => SetValue(PaddingProperty, value);
        }

        internal bool HasAppeared => _hasAppeared;

        public void SendAppearing()
        {
            if (_hasAppeared)
                return;
            _hasAppeared = true;
            OnAppearing();
            Appearing?.Invoke(this, EventArgs.Empty);
            (this as IPageContainer<Page>)?.CurrentPage?.SendAppearing();
        }

        public void SendDisappearing()
        {
            if (!_hasAppeared)
                return;
            _hasAppeared = false;
            (this as IPageContainer<Page>)?.CurrentPage?.SendDisappearing();
            OnDisappearing();
            Disappearing?.Invoke(this, EventArgs.Empty);
        }

        protected virtual void OnAppearing()
        {
        }

        protected virtual void OnDisappearing()
        {
        }

        public bool SendBackButtonPressed() => OnBackButtonPressed();

        // The current page of a NavigationPage deeper than one pops itself; a modal page pops itself; else not handled.
        protected virtual bool OnBackButtonPressed()
        {
            // A page under a NavigationPage pops itself here. In Xamarin.Forms the base Page
            // handles only the modal case under the Application, and the pop is left to
            // NavigationPage.
            if (Parent is NavigationPage navigation && navigation.CurrentPage == this && navigation.StackDepth > 1)
            {
                navigation.PopCore(this);
                return true;
            }
            if (Parent is Application application && application.ModalStackInternal.Contains(this))
            {
                application.PopModalCore(this);
                return true;
            }
            return false;
        }

        protected override void OnSizeAllocated(double width, double height)
        {
            base.OnSizeAllocated(width, height);
            UpdateChildrenLayout();
        }

        protected void UpdateChildrenLayout()
        {
            var padding = Padding;
            LayoutChildren(padding.Left, padding.Top, Math.Max(0, Width - padding.HorizontalThickness), Math.Max(0, Height - padding.VerticalThickness));
        }

        protected virtual void LayoutChildren(double x, double y, double width, double height)
        {
            foreach (var child in InternalChildren.OfType<VisualElement>().ToArray())
                Xamarin.Forms.Layout.LayoutChildIntoBoundingRegion(child, new Rectangle(x, y, width, height));
        }
    }

    [ContentProperty(nameof(Content))]
    public class ContentPage : Page
    {
        public static readonly BindableProperty ContentProperty = BindableProperty.Create(nameof(Content), typeof(View), typeof(ContentPage), null,
            propertyChanged: (b, o, n) =>
            {
                var page = (ContentPage)b;
                if (o != null)
                    page.InternalChildren.Remove((View)o);
                if (n != null)
                    page.InternalChildren.Insert(0, (View)n);
            });

        public View Content
        {
            get => (View)GetValue(ContentProperty);
            set => SetValue(ContentProperty, value);
        }
    }

    // Its InternalChildren are the navigation stack (root first, current last).
    public class NavigationPage : Page, IPageContainer<Page>
    {
        public static readonly BindableProperty HasNavigationBarProperty = BindableProperty.CreateAttached("HasNavigationBar", typeof(bool), typeof(Page), true);

        public NavigationPage(Page root) => PushCore(root);

        internal IReadOnlyList<Page> Stack => InternalChildren.Cast<Page>().ToList();

        public Page CurrentPage => (Page)InternalChildren.LastOrDefault();
        public Page RootPage => (Page)InternalChildren.FirstOrDefault();
        public int StackDepth => InternalChildren.Count;

        public static bool GetHasNavigationBar(BindableObject page) => (bool)page.GetValue(HasNavigationBarProperty);

        /// <summary>
        /// The animated argument is ignored here, while Xamarin.Forms passes it to the platform to
        /// animate the transition.
        /// </summary>
        public Task PushAsync(Page page, bool animated)
        {
            PushCore(page);
            return Task.CompletedTask;
        }

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => Task.FromResult(StackDepth > 1 ? PopCore(CurrentPage) : null);

        internal void PushCore(Page page)
        {
            if (page == null)
                throw new ArgumentNullException(nameof(page));
            if (page.Parent != null)
                throw new InvalidOperationException("Page must not already have a parent.");
            var hidden = CurrentPage;
            if (HasAppeared)
                hidden?.SendDisappearing();
            InternalChildren.Add(page);
            OnPropertyChanged(nameof(CurrentPage));
            if (HasAppeared)
                page.SendAppearing();
        }

        // Removes a page; when it is the current one, it disappears and the one below appears.
        internal Page PopCore(Page page)
        {
            bool current = page == CurrentPage;
            if (current && HasAppeared)
                page.SendDisappearing();
            InternalChildren.Remove(page);
            if (current)
            {
                OnPropertyChanged(nameof(CurrentPage));
                if (HasAppeared)
                    CurrentPage?.SendAppearing();
            }
            return page;
        }

        protected override bool OnBackButtonPressed()
        {
            if (CurrentPage?.SendBackButtonPressed() == true)
                return true;
            if (StackDepth > 1)
            {
                PopCore(CurrentPage);
                return true;
            }
            return base.OnBackButtonPressed();
        }
    }

    // The Navigation of an element: stack operations go to the nearest NavigationPage up the tree, modal ones to the
    // application (Application.Current when the element is not under one).
    sealed class NavigationProxy : INavigation
    {
        readonly Element _owner;

        internal NavigationProxy(Element owner) => _owner = owner;

        NavigationPage NavigationPage
        {
            get
            {
                for (var e = _owner; e != null; e = e.Parent)
                    if (e is NavigationPage navigation)
                        return navigation;
                return null;
            }
        }

        NavigationPage RequireNavigationPage
            => NavigationPage ?? throw new InvalidOperationException("PushAsync is not supported globally on Android, please use a NavigationPage.");

        Application Application
        {
            get
            {
                for (var e = _owner; e != null; e = e.Parent)
                    if (e is Application application)
                        return application;
                return Application.Current ?? throw new InvalidOperationException("There is no Application.");
            }
        }

        public IReadOnlyList<Page> ModalStack => Application.ModalStackInternal.ToList();

        public IReadOnlyList<Page> NavigationStack => NavigationPage?.Stack ?? new Page[0];

        public Task<Page> PopAsync() => PopAsync(true);

        public Task<Page> PopAsync(bool animated) => RequireNavigationPage.PopAsync(animated);

        public Task<Page> PopModalAsync() => PopModalAsync(true);

        public Task<Page> PopModalAsync(bool animated)
        {
            var application = Application;
            var top = application.ModalStackInternal.LastOrDefault();
            return Task.FromResult(top == null ? null : application.PopModalCore(top));
        }

        public Task PushAsync(Page page) => PushAsync(page, true);

        public Task PushAsync(Page page, bool animated) => RequireNavigationPage.PushAsync(page, animated);

        public Task PushModalAsync(Page page) => PushModalAsync(page, true);

        public Task PushModalAsync(Page page, bool animated)
        {
            Application.PushModalCore(page);
            return Task.CompletedTask;
        }

        public void RemovePage(Page page)
        {
            var navigation = RequireNavigationPage;
            if (page == navigation.RootPage && navigation.StackDepth == 1)
                throw new InvalidOperationException("Cannot remove root page when it is also the currently displayed page.");
            if (page.Parent != navigation)
                throw new ArgumentException("Page to remove must be contained on this Navigation Page", nameof(page));
            navigation.PopCore(page);
        }
    }
}
