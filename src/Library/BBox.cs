/*
 * Keeps an axis-aligned rectangle of WPF points that grows as points or other boxes are added.
 * Each edge starts as NaN, meaning unset. Add fills an unset edge from the first point and widens
 * it after that. Contains returns false on an empty box, and IsValid also requires a positive
 * area.
 */
using System;

namespace Library
{
    public class BBox
    {
        double _minX = Double.NaN;
        double _minY = Double.NaN;
        double _maxX = Double.NaN;
        double _maxY = Double.NaN;
        public BBox() {}
        /// <summary>
        /// The points may come in any order, since Add sorts them into edges: (5,1) and (2,4) give
        /// Min (2,1) and Max (5,4).
        /// </summary>
        public BBox(System.Windows.Point p1,System.Windows.Point p2)
        {
            Add(p1); Add(p2);
        }
        public BBox(double minX,double minY,double maxX,double maxY)
        {
            _minX = minX; _minY = minY; _maxX = maxX; _maxY = maxY;
        }
        /// <summary>
        /// This is NaN while the box is empty.
        /// </summary>
        public double Width
        {
            get { return _maxX - _minX; }
        }
        public double Height
        {
            get { return _maxY - _minY; }
        }
        internal bool IsNull()
        {
            if (Double.IsNaN(_minX)) return true;
            if (Double.IsNaN(_minY)) return true;
            if (Double.IsNaN(_maxX)) return true;
            if (Double.IsNaN(_maxY)) return true;
            return false;
        }
        public System.Windows.Point Min
        {
            get { return new System.Windows.Point(_minX,_minY); }
        }
        public System.Windows.Point Max
        {
            get { return new System.Windows.Point(_maxX,_maxY); }
        }
        /// <summary>
        /// The edges count as inside, so a point lying on the border passes.
        /// </summary>
        public bool Contains(System.Windows.Point px)
        {
            if (IsNull()) return false;
            if (px.X < _minX) return false;
            if (px.X > _maxX) return false;
            if (px.Y < _minY) return false;
            if (px.Y > _maxY) return false;
            return true;
        }
        /// <summary>
        /// Each edge is checked on its own, so an edge left NaN by the setters is still filled
        /// here.
        /// </summary>
        public void Add(System.Windows.Point px)
        {
            if (Double.IsNaN(_minX)) _minX = px.X;
            else if (px.X < _minX) _minX = px.X;
            if (Double.IsNaN(_maxX)) _maxX = px.X;
            else if (px.X > _maxX) _maxX = px.X;
            if (Double.IsNaN(_minY)) _minY = px.Y;
            else if (px.Y < _minY) _minY = px.Y;
            if (Double.IsNaN(_maxY)) _maxY = px.Y;
            else if (px.Y > _maxY) _maxY = px.Y;
        }
        /// <summary>
        /// The setters do not check order, so min can pass max and give a negative size, which
        /// IsValid rejects.
        /// </summary>
        public void SetMinX(double x) { _minX = x; }
        public void SetMaxX(double x) { _maxX = x; }
        public void SetMinY(double y) { _minY = y; }
        public void SetMaxY(double y) { _maxY = y; }
        /// <summary>
        /// ramka istnieje, ma wszystkie wspolrzedne i niezerowy obszar
        /// </summary>
        public static bool IsValid(BBox bbox)
        {
            if (bbox == null || bbox.IsNull()) return false;
            return bbox.Width > 0 && bbox.Height > 0;
        }
        /// <summary>
        /// Comparisons with NaN are false, so an empty bbox leaves this box's set edges unchanged.
        /// </summary>
        internal void Union(BBox bbox)
        {
            Add(bbox.Min);
            Add(bbox.Max);
        }

    }
}
