/*
 * Prints a FrameworkElement as it is laid out on screen by cutting its rendered image into
 * page-high bands. PageCount divides the element's ActualHeight by the page height, and GetPage
 * paints one band onto a DrawingVisual through a VisualBrush. PageSize must be set before either
 * is used, since both read it.
 */
using System;
using System.Windows;
using System.Windows.Documents;
using System.Windows.Media;

namespace CalroTo
{
    /// <summary>
    /// Prints an element as it stands on screen, cut top to bottom into pages of PageSize
    /// </summary>
    public class ProgramPaginator : DocumentPaginator
    {
        private readonly FrameworkElement element;

        public ProgramPaginator(FrameworkElement element)
        {
            this.element = element;
        }

        public override Size PageSize { get; set; }

        public override bool IsPageCountValid
        {
            get { return true; }
        }

        public override int PageCount
        {
            // With ActualHeight 2500 and page height 1000, Ceiling(2.5) gives 3 pages; an element
            // of zero height still yields 1 page.
            get { return Math.Max(1, (int)Math.Ceiling(element.ActualHeight / PageSize.Height)); }
        }

        public override IDocumentPaginatorSource Source
        {
            get { return null; }
        }

        public override DocumentPage GetPage(int pageNumber)
        {
            // The absolute Viewbox picks the band starting at pageNumber times the page height,
            // and Stretch.None keeps it unscaled, so page 2 at height 1000 shows y from 2000 to
            // 3000.
            var slice = new VisualBrush(element)
            {
                Stretch = Stretch.None,
                ViewboxUnits = BrushMappingMode.Absolute,
                Viewbox = new Rect(0, pageNumber * PageSize.Height, PageSize.Width, PageSize.Height)
            };
            var page = new DrawingVisual();
            using (DrawingContext dc = page.RenderOpen())
            {
                dc.DrawRectangle(slice, null, new Rect(PageSize));
            }
            return new DocumentPage(page, PageSize, new Rect(PageSize), new Rect(PageSize));
        }
    }
}
