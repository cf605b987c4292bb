// TEMPORARY compile skeleton: PosterImage.Designer.cs replaces it
namespace VeryLargeImageManager { public partial class PosterImage { private void InitializeComponent() { } } }
