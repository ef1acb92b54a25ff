/*
 * Code-behind for a page that binds a DoseTeoricaViewModel, fills CaixaDaDose from a data template
 * and forwards RunAsync to that view model. Its main job is to let the user pick a .shp and a .dbf
 * file, parse them together with ShapefileParser and show the result in ShapeUI. Buttons for zoom
 * and centring just forward to ShapeUI.
 */
using Xamarin.Essentials;
using Xamarin.Forms;
using BasicFertil.Core.ViewModel.Configuracao;
using BasicFertil.SeletorDeTemplate;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Threading;
using System.Threading.Tasks;
using Xamarin.Forms.Xaml;
using Verion.Presentation.View;
using Verion.Presentation.View.UseCase;
using Verion;
using Verion.Validation;
using Verion.Presentation.View.Components.XamarinForms;
using Verion.Mathematics.Infrastructure.Shapefile;
using Verion.Mathematics.Infrastructure.Shapefile.DBase;
using Void = Verion.Void;

namespace BasicFertil.View.Configuracao
{
    [XamlCompilation(XamlCompilationOptions.Compile)]
    public partial class DoseTeorica : ContentPageComEntryEdit, PresenterBase<DoseTeoricaViewModel, Void, Void>
    {
        /// <summary>
        /// The null-conditional lets a null viewModel get past the base-constructor argument, so
        /// the Requires.NotNull check in the body is what rejects it.
        /// </summary>
        public DoseTeorica(DoseTeoricaViewModel viewModel) : base(viewModel?.NavigationController)
        {
            Requires.NotNull(viewModel, nameof(viewModel));

            // Set before InitializeComponent so the bindings created while the XAML loads find the
            // view model at once.
            BindingContext = ModeloApresentacao = viewModel;

            InitializeComponent();
            // Must follow InitializeComponent, which creates CaixaDaDose; the cast throws if the
            // template does not produce a Frame.
            CaixaDaDose.Content = (Frame)LoadDataTemplate();
        }

        public DoseTeoricaViewModel ModeloApresentacao { get; }

        public void Dispose()
        {
        }

        /// <summary>
        /// The page adds nothing of its own: input, context and cancellation go straight to the
        /// view model.
        /// </summary>
        public Task<Void> RunAsync(Void input, PresentationExecutionContext context, CancellationToken cancellationToken = default)
        {
            return ModeloApresentacao.RunAsync(input, context, cancellationToken);
        }

        private async void ImportarShape(object sender, EventArgs e)
        {
            // Clearing first means a cancelled pick or a failed parse leaves an empty map rather
            // than the previous shape.
            ShapeUI.Clear();

            // UWP expects the extension with a leading dot, while the other platforms take it
            // bare.
            var fileTypeShp = new FilePickerFileType(
                new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.iOS, new[] { "shp" } },
                    { DevicePlatform.Android, new[] { "shp" } },
                    { DevicePlatform.UWP, new[] { ".shp" } },
                    { DevicePlatform.macOS, new[] { "shp" } },
                });

            var fileTypeDbf = new FilePickerFileType(
                new Dictionary<DevicePlatform, IEnumerable<string>>
                {
                    { DevicePlatform.iOS, new[] { "dbf" } },
                    { DevicePlatform.Android, new[] { "dbf" } },
                    { DevicePlatform.UWP, new[] { ".dbf" } },
                    { DevicePlatform.macOS, new[] { "dbf" } },
                });
            
            var resultShape = await FilePicker.PickAsync(new PickOptions
            {
                PickerTitle = "Selecione um Arquivo .shp",
                FileTypes = fileTypeShp
            })
            .WithSync();

            // The .dbf picker opens even if the .shp pick was cancelled.
            var resultAttributes = await FilePicker.PickAsync(new PickOptions
            {
                PickerTitle = "Selecione um Arquivo .dbf",
                FileTypes = fileTypeDbf
            })
            .WithSync();

            // PickAsync returns null on cancel, and both files are needed, so one cancel skips
            // loading.
            if (resultShape != null && resultAttributes != null)
            {
                try
                {
                    var streamShape = await resultShape.OpenReadAsync().WithSync();
                    var streamAttributes = await resultAttributes.OpenReadAsync().WithSync();
                    // The .shp stream gives the geometry and the .dbf stream the attribute
                    // records.
                    var shapeMap = ShapefileParser.ReadShapeFile(streamShape, streamAttributes, out DbfReadSession session);
                    ShapeUI.LoadShapefile(shapeMap);
                    // Runs after loading so the view moves to the new shape.
                    ShapeUI.Centralize();
                }
                catch (Exception)
                {
                    // Um arquivo que não abre ou não é um shapefile válido deixa o mapa vazio.
                }
            }
        }

        /// <summary>
        /// The zoom and centre handlers only forward button events to ShapeUI.
        /// </summary>
        private void ZoomIn(object sender, EventArgs e)
        {
            ShapeUI.ZoomIn();
        }

        private void ZoomOut(object sender, EventArgs e)
        {
            ShapeUI.ZoomOut();
        }

        private void Centralize(object sender, EventArgs e)
        {
            ShapeUI.Centralize();
        }
    }
}
