/*
 * Carries the corners of a rectangular region, the minimum and maximum screen view coordinates and
 * an output file path from one caller to another. Every property reads and writes its backing
 * field directly, with no validation. CreateAndGetRandomEmfFileName is the only method with logic:
 * it builds a new path and also stores it in FileNamePath.
 */
using System.IO;

namespace Syrofen.Idaho.AutoCAD
{
    public class RectangularBoundArgs
    {
        #region Constructors

        public RectangularBoundArgs()
        {
            
        }

        #endregion

        #region Class Methods

        /// <summary>
        /// Combines the temp directory with a name from Path.GetRandomFileName, which does not
        /// create a file on disk. Each call replaces any path set earlier.
        /// </summary>
        public string CreateAndGetRandomEmfFileName()
        {
            m_fileNamePath = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());
            return m_fileNamePath;
        }

        #endregion

        #region Properties

        /// <summary>
        /// Bounds are stored as given; nothing checks that a lower value lies below its upper
        /// value.
        /// </summary>
        public double LowerLeft
        {
            get { return m_lowerLeft; }
            set { m_lowerLeft = value; }
        }
        public double LowerBottom
        {
            get { return m_lowerBottom; }
            set { m_lowerBottom = value; }
        }
        public double UpperRight
        {
            get { return m_upperRight; }
            set { m_upperRight = value; }
        }
        public double UpperTop
        {
            get { return m_upperTop; }
            set{ m_upperTop = value; }
        }

        public string FileNamePath
        {
            get { return m_fileNamePath; }
            set { m_fileNamePath = value; }
        }

        public double ScreenViewMinX
        {
            get { return m_screenViewMinX; }
            set { m_screenViewMinX = value; }
        }

        public double ScreenViewMinY
        {
            get { return m_screenViewMinY; }
            set { m_screenViewMinY = value; }
        }

        public double ScreenViewMaxX
        {
            get { return m_screenViewMaxX; }
            set { m_screenViewMaxX = value; }
        }

        public double ScreenViewMaxY
        {
            get { return m_screenViewMaxY; }
            set { m_screenViewMaxY = value; }
        }
        #endregion

        #region Member Variables

        /// <summary>
        /// Until they are set, the doubles stay 0.0 and the path stays null.
        /// </summary>
        double m_lowerLeft;
        double m_lowerBottom;
        double m_upperRight;
        double m_upperTop;
        string m_fileNamePath;

        double m_screenViewMinX;
        double m_screenViewMinY;
        double m_screenViewMaxX;
        double m_screenViewMaxY;
 
        #endregion
    }
}
