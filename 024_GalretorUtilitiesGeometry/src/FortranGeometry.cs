/*
 * Provides geometric tests on axis-aligned cells, line segments and polygons, and searches that
 * map a point or a rectangular window onto the cell indexes of a curvilinear grid given as node
 * coordinate arrays. Public methods turn the T_ structures into 2x4 arrays and pass them to
 * private routines. In those arrays row 0 holds Y, row 1 holds X, and the columns run bottom-left,
 * top-left, top-right, bottom-right. The grid searches first build a closed ring from the outer
 * nodes. They then bisect the index range into sub-blocks checked with a ray-crossing
 * point-in-polygon test, and collect the boundary cells crossed by window edges through a segment
 * intersection test. A separate recursive routine splits a square domain into quadrants down to a
 * minimum size and keeps each quadrant that overlaps a window; the class has no fields, so calls
 * can come in any order.
 */
using Galretor.Utilities.DataStructures;
using System;
using System.Collections.Generic;
using System.Linq;

namespace Galretor.Utilities.Geometry
{
    /// <parentmodule ref="Geometry"/>
    public class FortranGeometry
    {
        #region T structures

        /// <summary>
        /// Estrutura para conter os limites: maior, menor, ponta, base.
        /// </summary>
        public struct T_Limits
        {
            /// <summary>
            /// Limite a esquerda.
            /// </summary>
            public double Left;

            /// <summary>
            /// Limite a direita.
            /// </summary>
            public double Right;

            /// <summary>
            /// Limite superior.
            /// </summary>
            public double Top;

            /// <summary>
            /// Limite inferior.
            /// </summary>
            public double Bottom;

            /// <summary>
            /// Cria uma nova instância com dois pontos. Ponto inferior esquerdo e superior direito.
            /// </summary>
            /// <param name="left">Coordenada esquerda X.</param>
            /// <param name="right">Coordenada direita X.</param>
            /// <param name="top">Coordenada superior Y.</param>
            /// <param name="bottom">Coordenada inferior Y.</param>
            public T_Limits(double left, double right, double top, double bottom)
            {
                // Parameters come in left, right, top, bottom order, not as two corner points; the
                // polygon code fills Left and Right with the smallest and largest X and Bottom and
                // Top with the smallest and largest Y of the vertices.
                this.Left = left;
                this.Right = right;
                this.Top = top;
                this.Bottom = bottom;
            }
        }

        /// <summary>
        /// Estrutura para conter os pontos (x, y)
        /// </summary>
        public struct T_Point
        {
            /// <summary>
            /// Coordenada X.
            /// </summary>
            public double X;

            /// <summary>
            /// Coordenada Y.
            /// </summary>
            public double Y;

            /// <summary>
            /// Cria uma nova instância
            /// </summary>
            /// <param name="x">Coordenada X.</param>
            /// <param name="y">Coordenada Y.</param>
            public T_Point(double x, double y)
            {
                this.X = x;
                this.Y = y;
            }
        }

        /// <summary>
        /// Estrutura para conter os segmentos de linha.
        /// Dois pontos. Um começo e outro fim.          
        /// </summary>        
        public struct T_Segment
        {
            /// <summary>
            /// Ponto de partida
            /// </summary>
            public T_Point StartAt;

            /// <summary>
            /// Ponto final. 
            /// Ponto onde a linha acaba.
            /// </summary>
            public T_Point EndAt;

            /// <summary>
            /// Cria um segmento de linha com dois pontos.
            /// </summary>
            /// <param name="start">Primeiro ponto.</param>
            /// <param name="end">Segundo ponto.</param>
            public T_Segment(T_Point start, T_Point end)
            {
                // Start and end may come in either order; pointInsidePolygon reuses one T_Segment
                // as scratch for every edge, and its tests handle both directions.
                StartAt = start;
                EndAt = end;
            }
        }

        /// <summary>
        /// Estrutura para conter a célula. 
        /// BottomLeft
        /// BottomRight
        /// TopLeft
        /// TopRight
        /// </summary>
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/T_Cell/*'/>
        public struct T_Cell
        {
            /// <summary>
            /// Posição onde fica o ponto em baixo a esquerda.
            /// </summary>
            public T_Point BottomLeft;

            /// <summary>
            /// Posição onde fica o ponto em cima a esquerda.
            /// </summary>
            public T_Point TopLeft;

            /// <summary>
            /// Posição onde fica o ponto em cima a direita.
            /// </summary>
            public T_Point TopRight;

            /// <summary>
            /// Posição onde fica o ponto em baixo a direita.
            /// </summary>
            public T_Point BottomRight;

            /// <summary>
            /// Cria uma nova instância
            /// </summary>
            /// <param name="bottomLeft">Canto inferior esquerdo.</param>
            /// <param name="topLeft">Canto superior esquerdo.</param>
            /// <param name="topRight">Canto superior direito.</param>
            /// <param name="bottomRight">Canto inferior direito.</param>
            public T_Cell(T_Point bottomLeft, T_Point topLeft, T_Point topRight, T_Point bottomRight)
            {
                // The corner order here is the column order 0 to 3 of the 2x4 arrays built by
                // cellToDoubleArray, and pointInsideCell reads only BottomLeft and TopRight.
                this.BottomLeft = bottomLeft;
                this.TopLeft = topLeft;
                this.TopRight = topRight;
                this.BottomRight = bottomRight;
            }
        }

        /// <summary>
        /// Estrutura para polígonos.
        /// </summary>
        public struct T_Polygon
        {
            /// <summary>
            /// Pontos do polígono.
            /// </summary>
            public T_Point[] Vertices;

            /// <summary>
            /// Limite do polígono.
            /// </summary>
            public T_Limits Limits;

            /// <summary>
            /// Número de pontos do polígono.
            /// </summary>
            public int Count;

            /// <summary>
            /// Cria uma nova instância 
            /// </summary>
            /// <param name="vertices">Pontos de um polígono.</param>
            /// <param name="limits">Limites do polígono.</param>
            /// <param name="count">Número de pontos do polígono.</param>
            public T_Polygon(T_Point[] vertices, T_Limits limits, int count)
            {
                // Count is the number of Vertices entries in use and can be less than
                // Vertices.Length; pointInsidePolygon walks edges from vertex i to i + 1 for i
                // below Count - 1, so a closed polygon needs its first vertex repeated at index
                // Count - 1.
                this.Vertices = vertices;
                this.Limits = limits;
                this.Count = count;
            }
        }

        /// <summary>
        /// Estrutura para posição retangular. Linha, coluna.        
        /// </summary>
        public struct T_PointI
        {
            /// <summary>
            /// Linha.
            /// </summary>
            public int X;

            /// <summary>
            /// Coluna.
            /// </summary>
            public int Y;

            /// <summary>
            /// Cria uma nova instância 
            /// </summary>
            /// <param name="x">X Linha.</param>
            /// <param name="y">Y Coluna.</param>
            public T_PointI(int x, int y)
            {
                // In this class X carries the j (column) index and Y carries the i (row) index, so
                // new T_PointI(JLB, ILB) is the cell at the first column and first row; (-99, -99)
                // is the unset value the bisection search starts from.
                X = x;
                Y = y;
            }
        }

        /// <summary>
        /// Estrutura para quatro posições retangulares.
        /// </summary>
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/T_CellI/*'/>
        public struct T_CellI
        {
            /// <summary>
            /// Posição onde fica o ponto em baixo a esquerda.
            /// </summary>
            public T_PointI BottomLeft;

            /// <summary>
            /// Posição onde fica o ponto em cima a esquerda.
            /// </summary>
            public T_PointI TopLeft;

            /// <summary>
            /// Posição onde fica o ponto em cima a direita.
            /// </summary>
            public T_PointI TopRight;

            /// <summary>
            /// Posição onde fica o ponto em baixo a direita.
            /// </summary>
            public T_PointI BottomRight;

            /// <summary>
            /// Cria uma nova instância
            /// </summary>
            /// <param name="bottomLeft">Canto inferior esquerdo.</param>
            /// <param name="topLeft">Canto superior esquerdo.</param>
            /// <param name="topRight">Canto superior direito.</param>
            /// <param name="bottomRight">Canto inferior direito.</param>
            public T_CellI(T_PointI bottomLeft, T_PointI topLeft, T_PointI topRight, T_PointI bottomRight)
            {
                // windowIndexesInsideDomainCorners fills these corners as BottomLeft (first
                // column, first row), TopLeft (first column, last row), TopRight (last column,
                // last row) and BottomRight (last column, first row) of the covered cell range.
                this.BottomLeft = bottomLeft;
                this.TopLeft = topLeft;
                this.TopRight = topRight;
                this.BottomRight = bottomRight;
            }
        }

        
        #endregion

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/CellIntersectCell/*'/>
        public bool CellIntersectCell(T_Cell cell1, T_Cell cell2)
        {
            // Overlap is decided by corner containment in either direction, with boundaries
            // included; each cell is treated as the axis-aligned box spanned by its BottomLeft and
            // TopRight corners.
            return cellIntersectCell(cellToDoubleArray(cell1), cellToDoubleArray(cell2));
        }
        
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/PointInsideCell/*'/>
        public bool PointInsideCell(T_Point point, T_Cell cell)
        {
            // The test is an inclusive box check against BottomLeft and TopRight only; TopLeft and
            // BottomRight are not read, so a skewed T_Cell behaves as that box.
            return pointInsideCell(point.X, point.Y, cellToDoubleArray(cell));
        }
        
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/SegmentIntersectSegment/*'/>
        public bool SegmentIntersectSegment(T_Segment segment1, T_Segment segment2)
        {
           // Touching at an endpoint counts as an intersection; parallel or collinear segments
           // give false even when they overlap, because the zero-determinant check rejects them
           // first.
           return segIntersectSeg(
                segment1.StartAt.X,
                segment1.StartAt.Y,
                segment1.EndAt.X,
                segment1.EndAt.Y,
                segment2.StartAt.X,
                segment2.StartAt.Y,
                segment2.EndAt.X,               
                segment2.EndAt.Y);
        }
        
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/PointInsidePolygon/*'/>
        public bool PointInsidePolygon(T_Point point, List<T_Point> polygon)
        {
            // The bounding box gives pointInsidePolygon a quick reject; an empty list makes Min
            // throw InvalidOperationException before anything else runs.
            T_Limits limits = new T_Limits();
            limits.Left = polygon.Select(v => v.X).Min();
            limits.Right = polygon.Select(v => v.X).Max();
            limits.Bottom = polygon.Select(v => v.Y).Min();
            limits.Top = polygon.Select(v => v.Y).Max();

            // Si no se llenó el último punto del vector, se llena con el primer punto, de esta maner se cierra el polígono
            var first = polygon.First();
            // The caller's own list gains the closing vertex, so it is one entry longer after the
            // call whenever its first and last points differed; a second call on the same list
            // adds nothing more.
            if (first.X != polygon.Last().X || first.Y != polygon.Last().Y)
                polygon.Add(first);

            // Count is the full list length including the closing vertex, so every edge is tested,
            // the closing edge included.
            return pointInsidePolygon(point, new T_Polygon(polygon.ToArray(), limits, polygon.Count));
        }
        
        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/GetSquareDomainSlicesIn4ThatContainsWindow/*'/>
        public List<T_Cell> GetSquareDomainSlicesIn4ThatContainsWindow(T_Point domainSmallerCorner, double sliceSize, double minSliceSize, T_Cell window)
        {
            // domainSmallerCorner is the lower-left corner of a square of side sliceSize. The
            // result lists every overlapping quadrant at each level, with parents before their
            // sub-quadrants.
            return getSquareDomainSlicesIn4ThatContainsWindow(cellToDoubleArray(window), domainSmallerCorner.X, domainSmallerCorner.Y, sliceSize, minSliceSize);
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/WindowIndexesInsideDomainCorners/*'/>
        public bool WindowIndexesInsideDomainCorners(double[,] xxCornersIJ, double[,] yyCornersIJ, T_Cell window, out T_CellI windowIndexes)
        {
            bool windowWithData = false;            
            windowIndexes = new T_CellI();

            int[,] row;
            // The local names hold the opposite bounds from the private parameters: ILB is the
            // last row index and IUB is 0. The call passes IUB, ILB, JUB, JLB, so the private
            // method receives lower bounds 0 and upper bounds rows - 1 and cols - 1.
            int ILB = xxCornersIJ.GetLength(0) - 1;
            int IUB = 0;
            int JLB = xxCornersIJ.GetLength(1) - 1;
            int JUB = 0;

            windowIndexesInsideDomainCorners(
                xxCornersIJ,
                yyCornersIJ,
                cellToDoubleArray(window),
                IUB,
                ILB,
                JUB,
                JLB,
                out row,
                out windowWithData);

            // The callee allocates row every time, but it is read only when the window overlapped
            // the grid; otherwise windowIndexes stays the default with all indexes zero.
            if (windowWithData)
                windowIndexes = intArrayToCellI(row);

            return windowWithData;
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/WindowIndexesInsideDomainCorners/*'/>
        public bool WindowIndexesInsideDomainCorners(T_Point[,] domainCornersIJ, T_Cell window, out T_CellI windowIndexes)
        {
            bool windowWithData = false;
            int[,] row;
            int ILB, IUB, JLB, JUB;
            int cols = domainCornersIJ.GetLength(1);
            int rows = domainCornersIJ.GetLength(0);
            windowIndexes = new T_CellI();

            // This uses the same swapped naming as the array overload, so after the argument order
            // is applied the private method sees rows 0..rows-1 and columns 0..cols-1.
            ILB = rows - 1;
            IUB = 0;
            JLB = cols - 1;
            JUB = 0;

            // The point grid is split into separate X and Y arrays with the same [row, column]
            // shape, which the private routine reads as XX[i, j] and YY[i, j].
            double[,] ccX = new double[rows, cols];
            double[,] ccY = new double[rows, cols];

            for (int row0 = 0; row0 < rows; row0++)
            {
                for (int col0 = 0; col0 < cols; col0++)
                {
                    ccX[row0, col0] = domainCornersIJ[row0, col0].X;
                    ccY[row0, col0] = domainCornersIJ[row0, col0].Y;
                }
            }

            windowIndexesInsideDomainCorners(
                ccX,
                ccY,
                cellToDoubleArray(window),
                IUB,
                ILB,
                JUB,
                JLB,
                out row,
                out windowWithData);

            if (windowWithData)
                windowIndexes = intArrayToCellI(row);

            return windowWithData;
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/CellIndexesInsideDomainCorners/*'/>
        public bool CellIndexesInsideDomainCorners(double[,] xxCornersIJ, double[,] yyCornersIJ, T_Point point, out T_PointI pointIndexes)
        {
            bool pointWithData = false;
            pointIndexes = new T_PointI();

            // These bounds are swapped in the same way as in the window overloads, so the search
            // covers the full node range.
            int ILB = xxCornersIJ.GetLength(0) - 1;
            int IUB = 0;
            int JLB = xxCornersIJ.GetLength(1) - 1;
            int JUB = 0;

            // The out value passes straight through: pointIndexes holds the column and row of the
            // lower node of the cell the bisection search settled on.
            if (cellIndexesInsideDomainCorners(xxCornersIJ, yyCornersIJ, point, IUB, ILB, JUB, JLB, out pointIndexes))
            {
                pointWithData = true;
            }

            return pointWithData;
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/CellIndexesInsideDomainCorners/*'/>
        public bool CellIndexesInsideDomainCorners(T_Point[,] domainCornersIJ, T_Point point, out T_PointI pointIndexes)
        {
            bool pointWithData = false;
            int ILB, IUB, JLB, JUB;
            int rows = domainCornersIJ.GetLength(0);
            int cols = domainCornersIJ.GetLength(1);

            pointIndexes = new T_PointI();

            ILB = rows - 1;
            IUB = 0;
            JLB = cols - 1;
            JUB = 0;

            // The coordinates are copied into X and Y arrays as in the T_Point[,] window overload.
            double[,] ccX = new double[rows, cols];
            double[,] ccY = new double[rows, cols];

            for (int row0 = 0; row0 < rows; row0++)
            {
                for (int col0 = 0; col0 < cols; col0++)
                {
                    ccX[row0, col0] = domainCornersIJ[row0, col0].X;
                    ccY[row0, col0] = domainCornersIJ[row0, col0].Y;
                }
            }

            if (cellIndexesInsideDomainCorners(ccX, ccY, point, IUB, ILB, JUB, JLB, out pointIndexes))
            {
                pointWithData = true;
            }

            return pointWithData;
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/GetCenterOfPolygon/*'/>
        public T_Point GetCenterOfPolygon(
            Double x1,
            Double y1,
            Double x2,
            Double y2,
            Double x3,
            Double y3,
            Double x4,
            Double y4)
        {
            T_Point center = new T_Point();
            // The area is signed. With clockwise corners, both the area and the sums below change
            // sign, so the centroid is unchanged; corners with zero area make the division give
            // infinity or NaN.
            Double polygonArea = this.polygonArea(
                x1,
                y1,
                x2,
                y2,
                x3,
                y3,
                x4,
                y4);
            Double x;
            // Each term is (xa + xb) times the shoelace cross product of consecutive corners,
            // which is the standard centroid sum taken around the quadrilateral.
            Double x12 = (x1 + x2) * (x1 * y2 - x2 * y1);
            Double x23 = (x2 + x3) * (x2 * y3 - x3 * y2);
            Double x34 = (x3 + x4) * (x3 * y4 - x4 * y3);
            Double x41 = (x4 + x1) * (x4 * y1 - x1 * y4);
            // Example with the unit square (0,0), (1,0), (1,1), (0,1): the area is 1 and the x
            // terms are 0, 2, 1, 0, so x = 3 / 6 = 0.5; the y terms 0, 1, 2, 0 give y = 0.5.
            x = 1.0 / (6.0 * polygonArea) * (x12 + x23 + x34 + x41);

            Double y;
            Double y12 = (y1 + y2) * (x1 * y2 - x2 * y1);
            Double y23 = (y2 + y3) * (x2 * y3 - x3 * y2);
            Double y34 = (y3 + y4) * (x3 * y4 - x4 * y3);
            Double y41 = (y4 + y1) * (x4 * y1 - x1 * y4);
            y = 1.0 / (6.0 * polygonArea) * (y12 + y23 + y34 + y41);

            center.X = x;
            center.Y = y;

            return center;
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/GetIntersectedPoint/*'/>
        public Point GetIntersectedPoint(double m, Point point1, Point point2)
        {
            // The result is where the line through point1 with slope m meets the line through
            // point2 with slope 1/m; solving the two line equations together gives the formula
            // below.
            Point intersectedPoint = new Point();

            // When m is within 1e-10 of zero, the first line is horizontal at point1.Y and the
            // second is vertical at point2.X, so their crossing is read off directly.
            if (Math.Abs(m - 0) < 0.0000000001)
            {
                intersectedPoint.X = point2.X;
                intersectedPoint.Y = point1.Y;
            }
            else if (Math.Abs(Math.Abs(m) - 1) > 0.0000000001)
            {
                // Example: m = 2, point1 (0,0), point2 (4,0) gives X = (0 - 4 + 0) / 3 = -4/3 and
                // Y = 2 * (-4/3) = -8/3, which also lies on the slope-1/2 line through (4,0).
                intersectedPoint.X = (((Math.Pow(m, 2) * point1.X) - point2.X) + (m * (point2.Y - point1.Y))) / (Math.Pow(m, 2) - 1);
                intersectedPoint.Y = (m * (intersectedPoint.X - point1.X)) + point1.Y;
            }
            else
            {
                // When |m| is within 1e-10 of 1, the slopes m and 1/m are equal, so the lines are
                // parallel and m² - 1 would be zero.
                throw new Exception("The declivity can't be -1 or 1.");
            }

            return intersectedPoint;
        }

        #region Functions that uses T structures

        /// <summary>
        /// This is a recursive quadtree descent. Each level slices the current square of side face
        /// into four squares of side face/2, keeps those that overlap guiCorners by corner
        /// containment, and descends into each kept one from its lower-left corner.
        /// </summary>
        private List<T_Cell> getSquareDomainSlicesIn4ThatContainsWindow(double[,] guiCorners, double xo, double yo, double face, double faceMin)
        {
            List<T_Cell> intersectedWindows = new List<T_Cell>();
            double[,] domain = new double[2, 4];
            double[,,] cell4 = new double[2, 4, 4];

            // The descent stops once face drops below faceMin, so the smallest quadrants returned
            // have side at least faceMin/2. Example: face 10 and faceMin 4 yield side-5 quadrants,
            // then side-2.5 quadrants from the face-5 call, while the face-2.5 call returns
            // nothing.
            if (face >= faceMin)
            {
                cell4 = sliceCellIn4(xo, yo, face);
                // Here i selects the quadrant and k the corner, in the [coordinate, corner,
                // quadrant] layout of the slice array. domain is reused for every quadrant, but
                // its values are copied into a T_Cell before the next overwrite.
                for (var i = 0; i < 4; i++)
                {
                    for (int j = 0; j < 2; j++)
                    {
                        for (int k = 0; k < 4; k++)
                            domain[j, k] = cell4[j, k, i];
                    }

                    if (cellIntersectCell(guiCorners, domain))
                    {
                        intersectedWindows.Add(doubleArrayToCell(domain));
                        // Row 1 holds X and row 0 holds Y, so these read the kept quadrant's
                        // bottom-left corner, which becomes the origin of the next level.
                        double newXo = domain[1, 0];
                        double newYo = domain[0, 0];
                        double newFace = face / 2;

                        intersectedWindows.AddRange(getSquareDomainSlicesIn4ThatContainsWindow(guiCorners, newXo, newYo, newFace, faceMin));
                    }
                }
            }

            return intersectedWindows;
        }

        /// <summary>
        /// The output is indexed [coordinate, corner, quadrant], with coordinate 0 = Y and 1 = X
        /// and corners in bottom-left, top-left, top-right, bottom-right order. Quadrant 0 is
        /// lower-left, 1 upper-left, 2 upper-right and 3 lower-right.
        /// </summary>
        private double[,,] sliceCellIn4(double xo, double yo, double face)
        {
            double[,,] windows = new double[2, 4, 4];

            // These first eight assignments set the bottom-left corner of each quadrant; example
            // xo = 0, yo = 0, face = 10 gives (0,0), (0,5), (5,5), (5,0).
            windows[1, 0, 0] = xo;
            windows[0, 0, 0] = yo;

            windows[1, 0, 1] = xo;
            windows[0, 0, 1] = yo + (face / 2);

            windows[1, 0, 2] = xo + (face / 2);
            windows[0, 0, 2] = yo + (face / 2);

            windows[1, 0, 3] = xo + (face / 2);
            windows[0, 0, 3] = yo;

            // The other corners of each quadrant follow from its bottom-left one by stepping up,
            // then right, then down by face/2, so each quadrant is a square of side face/2.
            for (int i = 0; i < 4; i++)
            {
                windows[1, 1, i] = windows[1, 0, i];
                windows[0, 1, i] = windows[0, 0, i] + (face / 2);

                windows[1, 2, i] = windows[1, 1, i] + (face / 2);
                windows[0, 2, i] = windows[0, 1, i];

                windows[1, 3, i] = windows[1, 2, i];
                windows[0, 3, i] = windows[0, 2, i] - (face / 2);
            }

            return windows;
        }

        /// <summary>
        /// The result is true as soon as any corner of either cell lies inside the other,
        /// boundaries included. Both loops take the corner count from cell1's second dimension,
        /// which is 4 for the 2x4 arrays used here.
        /// </summary>
        private bool cellIntersectCell(double[,] cell1, double[,] cell2)
        {
            for (var i = 0; i < cell1.GetLength(1); i++)
                if (pointInsideCell(cell1[1, i], cell1[0, i], cell2))
                    return true;

            for (var i = 0; i < cell1.GetLength(1); i++)
                if (pointInsideCell(cell2[1, i], cell2[0, i], cell1))
                    return true;

            return false;
        }

        /// <summary>
        /// Only column 0 (bottom-left) and column 2 (top-right) are read, so the cell must be
        /// axis-aligned with column 0 holding the minimum on both axes.
        /// </summary>
        private bool pointInsideCell(double x, double y, double[,] cell)
        {
            return
                x >= cell[1, 0] &&
                x <= cell[1, 2] &&
                y >= cell[0, 0] &&
                y <= cell[0, 2];
        }

        /// <summary>
        /// Finds the range of cell indexes a rectangular window covers on a curvilinear grid whose
        /// node coordinates are XX[i, j] and YY[i, j]. Candidate cells come from grid corners
        /// inside the window, window corners inside the grid, and boundary cells crossed by window
        /// edges. The minimum and maximum row and column among the candidates then give the range.
        /// A cell is named by its lower node, so valid rows run ILB..IUB-1 and valid columns run
        /// JLB..JUB-1.
        /// </summary>
        private void windowIndexesInsideDomainCorners(
            double[,] XX,
            double[,] YY,
            double[,] WindowIn,
            int ILB,
            int IUB,
            int JLB,
            int JUB,
            out int[,] WindowOut,
            out bool WindowWithData)
        {
            T_Polygon PolygonDomain;
            T_Point pointOfWindow = new T_Point();
            int[] ai;
            int[] bi;
            var pointIndex = new List<T_PointI>();

            int i, j, cont;
            int INF = -1, SUP = -1, ESQ = -1, DIR = -1;

            // The flag arrays have a fifth slot so the wrap-around checks can compare entry k with
            // entry k + 1 for k up to 3; aux likewise holds the four window corners plus one extra
            // column.
            bool[] gridCornerInWindow = new bool[5];
            bool[] windowCornerInGrid = new bool[5];
            double[,] aux = new double[2, 5];
            double[,] limits = new double[2, 4];
            WindowOut = new int[2, 4];
            WindowWithData = false;

            // The grid's boundary ring serves both for its bounding box and for the
            // point-in-polygon tests of the window corners.
            createDomainPolygon(XX, YY, ILB, IUB, JLB, JUB, out PolygonDomain);

            // The ring's bounding box is stored in the same 2x4 layout as WindowIn, so the overlap
            // test below compares two boxes.
            limits[1, 0] = PolygonDomain.Limits.Left; limits[0, 0] = PolygonDomain.Limits.Bottom;
            limits[1, 1] = PolygonDomain.Limits.Left; limits[0, 1] = PolygonDomain.Limits.Top;
            limits[1, 2] = PolygonDomain.Limits.Right; limits[0, 2] = PolygonDomain.Limits.Top;
            limits[1, 3] = PolygonDomain.Limits.Right; limits[0, 3] = PolygonDomain.Limits.Bottom;

            if (cellIntersectCell(limits, WindowIn))
            {
                #region Primeiro caso: Grid dentro janela (Se existir janela que contenha o Grid)

                // A grid corner node inside the window contributes the cell touching that corner;
                // nodes at an upper bound step back by one because a cell is named by its lower
                // node. windowCornerInGrid[k] records that grid corner k lies in the window, where
                // 0 = (ILB, JLB), 1 = (IUB, JLB), 2 = (IUB, JUB) and 3 = (ILB, JUB).
                if (pointInsideCell(XX[ILB, JLB], YY[ILB, JLB], WindowIn))
                {
                    pointIndex.Add(new T_PointI(JLB, ILB));
                    windowCornerInGrid[0] = true;
                }
                else
                    windowCornerInGrid[0] = false;

                if (pointInsideCell(XX[IUB, JLB], YY[IUB, JLB], WindowIn))
                {
                    pointIndex.Add(new T_PointI(JLB, IUB - 1));
                    windowCornerInGrid[1] = true;
                }
                else
                    windowCornerInGrid[1] = false;

                if (pointInsideCell(XX[IUB, JUB], YY[IUB, JUB], WindowIn))
                {
                    pointIndex.Add(new T_PointI(JUB - 1, IUB - 1));
                    windowCornerInGrid[2] = true;
                }
                else
                    windowCornerInGrid[2] = false;

                if (pointInsideCell(XX[ILB, JUB], YY[ILB, JUB], WindowIn))
                {
                    pointIndex.Add(new T_PointI(JUB - 1, ILB));
                    windowCornerInGrid[3] = true;
                }
                else
                    windowCornerInGrid[3] = false;
                #endregion

                #region Segundo caso: Janela dentro Grid (Se existir janela contida no Grid)

                // Window corners are checked only when fewer than four grid corners fell inside
                // the window; if all four did, gridCornerInWindow stays all false. Each window
                // corner inside the ring is located to its cell by the bisection search, and
                // gridCornerInWindow[j] records that window corner j lies in the grid.
                if (pointIndex.Count < 4)
                {
                    for (j = 0; j < 4; j++)
                    {
                        pointOfWindow.X = WindowIn[1, j];
                        pointOfWindow.Y = WindowIn[0, j];

                        if (pointInsidePolygon(pointOfWindow, PolygonDomain))
                        {
                            T_PointI window;
                            cellIndexesInsideDomainCorners(XX, YY, pointOfWindow, ILB, IUB, JLB, JUB, out window);
                            pointIndex.Add(window);
                            gridCornerInWindow[j] = true;
                        }
                        else
                        {
                            gridCornerInWindow[j] = false;
                        }
                    }
                }

                #endregion

                #region Terceiro caso: Intersecção (Somente interseção das linhas)

                bool IndexLimitesFound;

                // With no corner of either shape lying inside the other, only edge crossings can
                // tie the window to the grid.
                if (pointIndex.Count == 0)
                {
                    IndexLimitesFound = false;

                    // aux receives the window corners in columns 0 to 3 plus a fifth column, so
                    // the edge loop below can index column j + 1 for j up to 3.
                    for (i = 0; i < WindowIn.GetLength(0); i++)
                    {
                        for (j = 0; j < WindowIn.GetLength(1); j++)
                            aux[i, j] = WindowIn[i, j];

                        aux[i, j] = WindowIn[i, j - 1];
                    }

                    // Window edges are tried in order, and the loop stops at the first edge that
                    // crosses a boundary cell edge; because pointsOut is filled only on a
                    // crossing, that edge's cells are the only ones collected.
                    for (j = 0; j < 4; j++)
                    {
                        double x3 = aux[1, j];
                        double y3 = aux[0, j];
                        double x4 = aux[1, j + 1];
                        double y4 = aux[0, j + 1];

                        List<T_PointI> pointIndexList;

                        intersectionBoundCell(
                            XX,
                            YY,
                            x3,
                            y3,
                            x4,
                            y4,
                            ILB,
                            IUB,
                            JLB,
                            JUB,
                            out IndexLimitesFound,
                            out pointIndexList);

                        pointIndex.AddRange(pointIndexList);

                        if (IndexLimitesFound)
                        {
                            break;
                        }
                    }

                    #region INDICES LIMITES SÓ COM 1 PONTO. TEM CASOS COM 2 PONTOS, E ISSO ERRA O MAX E MIN. ARRUMANDO

                    // Boundary nodes of the grid that lie inside the window widen the range as
                    // well, each adding the cells on both sides of it along the boundary, clamped
                    // to valid cell indexes.
                    if (IndexLimitesFound)
                    {
                        cont = 0;
                        // The arrays hold two entries per ring vertex; the ring has 2 * (IUB - ILB
                        // + JUB - JLB) vertices before its closing copy, so at most 4 * (IUB - ILB
                        // + JUB - JLB) entries are written.
                        ai = new int[4 * (IUB - ILB + JUB - JLB)];
                        bi = new int[4 * (IUB - ILB + JUB - JLB)];

                        // z stops before Count - 1 so the closing copy of vertex 0 is not counted
                        // twice.
                        for (var z = 0; z < PolygonDomain.Count - 1; z++)
                        {
                            var x3 = PolygonDomain.Vertices[z].X;
                            var y3 = PolygonDomain.Vertices[z].Y;

                            if (pointInsideCell(x3, y3, WindowIn))
                            {
                                // A border vertex is a corner of the cells on both sides of it.
                                var vertexIndex = domainVertexIndex(z, ILB, IUB, JLB, JUB);
                                // Here ai holds columns and bi holds rows. Example with JUB = 4
                                // and IUB = 3: ring vertex (column 4, row 1) adds cells (3, 1) and
                                // (3, 0), the two cells beside it on the last column.
                                ai[cont] = Math.Min(vertexIndex.X, JUB - 1);
                                bi[cont] = Math.Min(vertexIndex.Y, IUB - 1);
                                ai[cont + 1] = Math.Max(vertexIndex.X - 1, JLB);
                                bi[cont + 1] = Math.Max(vertexIndex.Y - 1, ILB);
                                cont = cont + 2;
                            }
                        }

                        // Only the first cont entries were written; the remaining entries of ai
                        // and bi are zeros and are kept out of the minimum and maximum.
                        var rowsFound = bi.Take(cont).Concat(pointIndex.Select(p => p.Y)).ToList();
                        var colsFound = ai.Take(cont).Concat(pointIndex.Select(p => p.X)).ToList();

                        INF = rowsFound.Min();
                        SUP = rowsFound.Max();
                        ESQ = colsFound.Min();
                        DIR = colsFound.Max();
                    }
                    else
                    {
                        // existsLimitGridCorner becomes true when some index k has both its
                        // window-corner flag and its grid-corner flag set.
                        var existsLimitGridCorner = false;

                        for (var k = 0; k < 4; k++)
                        {
                            if (gridCornerInWindow[k] == true && windowCornerInGrid[k] == true)
                            {
                                existsLimitGridCorner = true;
                                break;
                            }
                        }

                        if (existsLimitGridCorner)
                        {
                            WindowWithData = false;
                        }
                        else
                        {
                            // The fallback range spans every cell of the grid: rows ILB..IUB-1 and
                            // columns JLB..JUB-1.
                            INF = ILB;
                            SUP = IUB - 1;
                            ESQ = JLB;
                            DIR = JUB - 1;
                        }
                    }
                    #endregion
                }
                else
                {
                    #region Cria um index único com os Pontos da janela dentro da grade e com os pontos da grade dentro da janela

                    // Boundary crossings are added here only while fewer than four cells have been
                    // collected from corners.
                    if (pointIndex.Count < 4)
                    {
                        // Slot 4 repeats slot 0 so that window corner 3 is paired with corner 0
                        // when looking for an in-to-out change.
                        gridCornerInWindow[4] = gridCornerInWindow[0];

                        for (i = 0; i < WindowIn.GetLength(0); i++)
                        {
                            for (j = 0; j < WindowIn.GetLength(1); j++)
                            {
                                aux[i, j] = WindowIn[i, j];
                            }

                            // In this branch the fifth column repeats corner 0, which closes the
                            // window ring so that edge 3 runs from bottom-right back to
                            // bottom-left.
                            aux[i, j] = WindowIn[i, 0];
                        }

                        for (j = 0; j < 4; j++)
                        {
                            // !a == b parses as (!a) == b, which for bools is true exactly when a
                            // != b; that means the edge from window corner j to j + 1 has one end
                            // inside the grid and one outside.
                            if (!gridCornerInWindow[j] == gridCornerInWindow[j + 1])
                            {
                                double x3 = aux[1, j];
                                double y3 = aux[0, j];
                                double x4 = aux[1, j + 1];
                                double y4 = aux[0, j + 1];

                                List<T_PointI> pointIndexList;

                                intersectionBoundCell(
                                    XX,
                                    YY,
                                    x3,
                                    y3,
                                    x4,
                                    y4,
                                    ILB,
                                    IUB,
                                    JLB,
                                    JUB,
                                    out IndexLimitesFound,
                                    out pointIndexList);

                                pointIndex.AddRange(pointIndexList);
                            }
                        }

                        // This is the same wrap-around for the grid-corner flags.
                        // intersectionBoundCellV2 then tests every window edge once for each grid
                        // corner k whose state differs from corner k + 1.
                        windowCornerInGrid[4] = windowCornerInGrid[0];

                        intersectionBoundCellV2(
                            XX,
                            YY,
                            aux,
                            ILB,
                            IUB,
                            JLB,
                            JUB,
                            out IndexLimitesFound,
                            pointIndex,
                            windowCornerInGrid);
                    }
                    #endregion

                    #region Faz a comparação para pegar o menor e o maior

                    // The first entry seeds all four bounds unfiltered. Later entries equal to
                    // -99, the unset index from the bisection search, are kept out of INF and ESQ,
                    // while the maxima take every entry.
                    INF = pointIndex.First().Y;
                    SUP = pointIndex.First().Y;
                    ESQ = pointIndex.First().X;
                    DIR = pointIndex.First().X;

                    for (j = 1; j < pointIndex.Count; j++)
                    {
                        var auxPoint = pointIndex[j].Y;

                        if (INF > auxPoint && auxPoint != -99)
                            INF = auxPoint;

                        if (SUP < auxPoint)
                            SUP = auxPoint;

                        auxPoint = pointIndex[j].X;

                        if (ESQ > auxPoint && auxPoint != -99)
                            ESQ = auxPoint;

                        if (DIR < auxPoint)
                            DIR = auxPoint;
                    }
                    #endregion
                }

                // Row 0 of WindowOut holds row indexes and row 1 holds column indexes, with
                // columns in bottom-left, top-left, top-right, bottom-right order; intArrayToCellI
                // turns this into a T_CellI.
                WindowOut[0, 0] = INF; WindowOut[1, 0] = ESQ;
                WindowOut[0, 1] = SUP; WindowOut[1, 1] = ESQ;
                WindowOut[0, 2] = SUP; WindowOut[1, 2] = DIR;
                WindowOut[0, 3] = INF; WindowOut[1, 3] = DIR;

                WindowWithData = true;
                #endregion
            }
            else
            {
                WindowWithData = false;
            }
        }

        /// <summary>
        /// This is a bisection over index space. The current block of nodes i..IFIM by j..JFIM is
        /// split at its middle row and column into up to four sub-blocks that share the middle
        /// lines. The outer nodes of each sub-block form a closed ring tested with
        /// pointInsidePolygon, and the search moves into the first ring that contains the point. It
        /// ends when the block is a single cell, with pointOut holding the column and row of that
        /// cell's lower node.
        /// </summary>
        private bool cellIndexesInsideDomainCorners(double[,] XX, double[,] YY, T_Point Point, int ILB, int IUB, int JLB, int JUB, out T_PointI pointOut)
        {
            int IMEIO, JMEIO;
            int IFIM, JFIM;
            bool finish;
            T_Polygon UnitCell = new T_Polygon();
            int i, j, k;
            int ii = 0, jj = 0;
            int i2 = 0, j2 = 0;
            int i3 = 0, j3 = 0;
            int i4 = 0, j4 = 0;

            pointOut = new T_PointI(-99, -99);
            // The array is sized for the ring of the whole node range, which bounds the ring of
            // any sub-block; smaller rings fill only its leading entries.
            UnitCell.Vertices = new T_Point[2 * (IUB - ILB + 1 + JUB - JLB + 1)];

            finish = false;
            IFIM = IUB;
            i = ILB;
            JFIM = JUB;
            j = JLB;

            while (!finish)
            {
                // This is integer halving. Example: i = 0 and IFIM = 9 give IMEIO = 4, so the
                // sub-blocks span rows 0 to 4 and rows 4 to 9.
                IMEIO = (int)((IFIM - i) / 2) + i;
                JMEIO = (int)((JFIM - j) / 2) + j;

                for (k = 0; k < 4; k++)
                {
                    // k = 0 is the low-row, low-column sub-block, k = 1 has low rows and high
                    // columns, k = 2 has high rows and low columns, and k = 3 has high rows and
                    // high columns. A sub-block is skipped when its row or column span would be
                    // zero, which happens when IFIM - i or JFIM - j is 1; k = 3 is never skipped.
                    if (k == 0)
                    {
                        if ((i == IMEIO) || (j == JMEIO))
                            continue;

                        ii = i; jj = j;
                        i2 = i; j2 = JMEIO;
                        i3 = IMEIO; j3 = JMEIO;
                        i4 = IMEIO; j4 = j;
                    }
                    else if (k == 1)
                    {
                        if ((i == IMEIO))
                            continue;

                        ii = i; jj = JMEIO;
                        i2 = i; j2 = JFIM;
                        i3 = IMEIO; j3 = JFIM;
                        i4 = IMEIO; j4 = JMEIO;
                    }
                    else if (k == 2)
                    {
                        if ((j == JMEIO))
                            continue;

                        ii = IMEIO; jj = j;
                        i2 = IMEIO; j2 = JMEIO;
                        i3 = IFIM; j3 = JMEIO;
                        i4 = IFIM; j4 = j;
                    }
                    else if (k == 3)
                    {
                        ii = IMEIO; jj = JMEIO;
                        i2 = IMEIO; j2 = JFIM;
                        i3 = IFIM; j3 = JFIM;
                        i4 = IFIM; j4 = JMEIO;
                    }

                    // Count starts at -1 and is raised before each write, so it ends as the index
                    // of the last vertex written. The four loops walk the bottom row by rising j,
                    // the right column by rising i, the top row by falling j and the left column
                    // by falling i. Each loop stops short of the corner that the next loop starts
                    // from.
                    UnitCell.Count = -1;
                    for (int v = jj; v < j2; v++)
                    {
                        UnitCell.Count = UnitCell.Count + 1;

                        UnitCell.Vertices[UnitCell.Count].X = XX[ii, v];
                        UnitCell.Vertices[UnitCell.Count].Y = YY[ii, v];
                    }

                    for (int v = i2; v < i3; v++)
                    {
                        UnitCell.Count = UnitCell.Count + 1;
                        UnitCell.Vertices[UnitCell.Count].X = XX[v, j2];
                        UnitCell.Vertices[UnitCell.Count].Y = YY[v, j2];
                    }

                    for (int v = j3; v > j4; v--)
                    {
                        UnitCell.Count = UnitCell.Count + 1;
                        UnitCell.Vertices[UnitCell.Count].X = XX[i3, v];
                        UnitCell.Vertices[UnitCell.Count].Y = YY[i3, v];
                    }

                    for (int v = i4; v > ii; v--)
                    {
                        UnitCell.Count = UnitCell.Count + 1;
                        UnitCell.Vertices[UnitCell.Count].X = XX[v, j4];
                        UnitCell.Vertices[UnitCell.Count].Y = YY[v, j4];
                    }

                    UnitCell.Count = UnitCell.Count + 1;
                    UnitCell.Vertices[UnitCell.Count].X = UnitCell.Vertices[0].X;
                    UnitCell.Vertices[UnitCell.Count].Y = UnitCell.Vertices[0].Y;

                    var minX = UnitCell.Vertices.Select(v => v.X).Min();
                    var maxX = UnitCell.Vertices.Select(v => v.X).Max();
                    var minY = UnitCell.Vertices.Select(v => v.Y).Min();
                    var maxY = UnitCell.Vertices.Select(v => v.Y).Max();

                    UnitCell.Limits.Left = minX;
                    UnitCell.Limits.Right = maxX;
                    UnitCell.Limits.Bottom = minY;
                    UnitCell.Limits.Top = maxY;

                    if (pointInsidePolygon(Point, UnitCell))
                    {
                        break;
                    }
                }

                //Faz a redução dos valores
                IFIM = i3; i = ii; JFIM = j3; j = jj;
                // The block narrows to the last sub-block the k loop set up, and the search ends
                // when that block spans one row step and one column step, which is a single cell.
                if ((IFIM - i == 1) && (JFIM - j == 1)) { finish = true; }
            }

            // Example with rows 0 to 9, columns 0 to 4 and the point in the cell at row 6, column
            // 2: the block narrows to rows 4–9 by columns 2–4, then 6–9 by 2–3, then 6–7 by 2–3,
            // and pointOut is (2, 6).
            pointOut = new T_PointI(j, i);

            return finish;
        }

        /// <summary>
        /// Returns (column, row) of vertex z of the ring built by createDomainPolygon.
        /// </summary>
        private T_PointI domainVertexIndex(int z, int ILB, int IUB, int JLB, int JUB)
        {
            // nj and ni are the vertex counts of one row side and one column side of the ring.
            // Example with ILB = 0, IUB = 3, JLB = 0, JUB = 4: z = 5 lands on the second side at
            // offset 1, giving column 4, row 1, which matches vertex 5 = XX[1, 4] in
            // createDomainPolygon.
            int nj = JUB - JLB;
            int ni = IUB - ILB;

            if (z < nj)
                return new T_PointI(JLB + z, ILB);
            z -= nj;
            if (z < ni)
                return new T_PointI(JUB, ILB + z);
            z -= ni;
            if (z < nj)
                return new T_PointI(JUB - z, IUB);
            z -= nj;
            return new T_PointI(JLB, IUB - z);
        }

        /// <summary>
        /// Builds the grid boundary as one closed ring: row ILB by rising j, column JUB by rising
        /// i, row IUB by falling j, column JLB by falling i, then a copy of vertex 0. Each side
        /// leaves out its last node, which starts the next side, so the array of 2 * (IUB - ILB +
        /// JUB - JLB) + 1 entries is filled exactly; example 4 x 5 nodes (IUB = 3, JUB = 4) gives
        /// 15. Count ends as the total including the closing copy, and Limits is the ring's
        /// bounding box.
        /// </summary>
        private void createDomainPolygon(double[,] XX, double[,] YY, int ILB, int IUB, int JLB, int JUB, out T_Polygon PolygonDomain)
        {
            PolygonDomain = new T_Polygon();

            PolygonDomain.Vertices = new T_Point[2 * (IUB - ILB + JUB - JLB) + 1];
            PolygonDomain.Count = 0;
            int i, j;

            for (j = JLB; j < JUB; j++)
            {
                PolygonDomain.Vertices[PolygonDomain.Count].X = XX[ILB, j];
                PolygonDomain.Vertices[PolygonDomain.Count].Y = YY[ILB, j];
                PolygonDomain.Count = PolygonDomain.Count + 1;
            }

            for (i = ILB; i < IUB; i++)
            {
                PolygonDomain.Vertices[PolygonDomain.Count].X = XX[i, JUB];
                PolygonDomain.Vertices[PolygonDomain.Count].Y = YY[i, JUB];
                PolygonDomain.Count = PolygonDomain.Count + 1;
            }

            for (j = JUB; j > JLB; j--)
            {
                PolygonDomain.Vertices[PolygonDomain.Count].X = XX[IUB, j];
                PolygonDomain.Vertices[PolygonDomain.Count].Y = YY[IUB, j];
                PolygonDomain.Count = PolygonDomain.Count + 1;
            }

            for (i = IUB; i > ILB; i--)
            {
                PolygonDomain.Vertices[PolygonDomain.Count].X = XX[i, JLB];
                PolygonDomain.Vertices[PolygonDomain.Count].Y = YY[i, JLB];
                PolygonDomain.Count = PolygonDomain.Count + 1;
            }

            PolygonDomain.Vertices[PolygonDomain.Count].X = PolygonDomain.Vertices[0].X;
            PolygonDomain.Vertices[PolygonDomain.Count].Y = PolygonDomain.Vertices[0].Y;
            PolygonDomain.Count = PolygonDomain.Count + 1;

            var minX = PolygonDomain.Vertices.Select(v => v.X).Min();
            var maxX = PolygonDomain.Vertices.Select(v => v.X).Max();

            var minY = PolygonDomain.Vertices.Select(v => v.Y).Min();
            var maxY = PolygonDomain.Vertices.Select(v => v.Y).Max();

            PolygonDomain.Limits.Left = minX;
            PolygonDomain.Limits.Right = maxX;
            PolygonDomain.Limits.Bottom = minY;
            PolygonDomain.Limits.Top = maxY;
        }

        /// <summary>
        /// Finds the boundary cells whose outer edge is crossed by the window edge (x3, y3)–(x4,
        /// y4). Each of the four grid sides is first screened by the straight chord between its two
        /// corner nodes. Only when that chord is crossed are the node-to-node edges along that side
        /// tested, and each hit adds the adjacent cell as (column, row).
        /// </summary>
        private void intersectionBoundCell(
            double[,] XX,
            double[,] YY,
            double x3,
            double y3,
            double x4,
            double y4,
            int ILB,
            int IUB,
            int JLB,
            int JUB,
            out bool Intersect,
            out List<T_PointI> pointsOut)
        {
            double x1, y1, x2, y2;
            int i, j;
            Intersect = false;
            pointsOut = new List<T_PointI>();

            x1 = XX[ILB, JLB]; y1 = YY[ILB, JLB];
            x2 = XX[IUB, JLB]; y2 = YY[IUB, JLB];

            if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4)) //Grid intersecta janela?
            {
                for (i = ILB; i < IUB - 1; i++)
                {
                    x1 = XX[i, JLB]; y1 = YY[i, JLB];
                    x2 = XX[i + 1, JLB]; y2 = YY[i + 1, JLB];

                    if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                    {
                        Intersect = true;
                        pointsOut.Add(new T_PointI(JLB, i));
                    }
                }

                // Intersect accumulates across the sides, so this return fires only when a chord
                // was crossed but no node edge so far was; the remaining sides are then left
                // unchecked.
                if (!Intersect)
                    return;
            }

            x1 = XX[IUB, JLB]; y1 = YY[IUB, JLB];
            x2 = XX[IUB, JUB]; y2 = YY[IUB, JUB];

            if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
            {
                for (j = JLB; j < JUB - 1; j++)
                {
                    x1 = XX[IUB, j]; y1 = YY[IUB, j];
                    x2 = XX[IUB, j + 1]; y2 = YY[IUB, j + 1];

                    if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                    {
                        Intersect = true;
                        // Row IUB is the last node row, so the cells just inside it are row IUB -
                        // 1; the column JUB side likewise records column JUB - 1.
                        pointsOut.Add(new T_PointI(j, IUB - 1));
                    }
                }

                if (!Intersect)
                    return;
            }

            x1 = XX[ILB, JUB]; y1 = YY[ILB, JUB];
            x2 = XX[IUB, JUB]; y2 = YY[IUB, JUB];

            if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
            {
                for (i = ILB; i < IUB - 1; i++)
                {
                    x1 = XX[i, JUB]; y1 = YY[i, JUB];
                    x2 = XX[i + 1, JUB]; y2 = YY[i + 1, JUB];

                    if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                    {
                        Intersect = true;
                        pointsOut.Add(new T_PointI(JUB - 1, i));
                    }
                }

                if (!Intersect)
                    return;
            }

            x1 = XX[ILB, JLB]; y1 = YY[ILB, JLB];
            x2 = XX[ILB, JUB]; y2 = YY[ILB, JUB];

            if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
            {
                for (j = JLB; j < JUB - 1; j++)
                {
                    x1 = XX[ILB, j]; y1 = YY[ILB, j];
                    x2 = XX[ILB, j + 1]; y2 = YY[ILB, j + 1];

                    if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                    {
                        Intersect = true;
                        pointsOut.Add(new T_PointI(j, ILB));
                    }
                }

                if (!Intersect)
                    return;
            }
        }

        /// <summary>
        /// For each k where grid corners k and k + 1 differ in lying inside the window, this
        /// repeats the side-and-edge scan of intersectionBoundCell for all four window edges in
        /// WindowInAux, appending hits directly to WindowInIndex. Intersect accumulates over every
        /// k and m. The early return here ends the whole method, not just the current edge.
        /// Repeated hits add duplicate entries, which the later minimum and maximum absorb.
        /// </summary>
        private void intersectionBoundCellV2(
            double[,] XX,
            double[,] YY,
            double[,] WindowInAux,
            int ILB,
            int IUB,
            int JLB,
            int JUB,
            out bool Intersect,
            List<T_PointI> WindowInIndex,
            bool[] GridCornerInside)
        {
            double x1, x2, x3, x4, y1, y2, y3, y4;
            int i, j;
            Intersect = false;

            for (int k = 0; k < 4; k++)
            {
                // GridCornerInside needs five entries, with slot 4 repeating slot 0, so that k + 1
                // can reach 4.
                if (GridCornerInside[k] != GridCornerInside[k + 1])
                {
                    for (int m = 0; m < 4; m++)
                    {
                        // WindowInAux needs five columns so that m + 1 can reach column 4.
                        x3 = WindowInAux[1, m];
                        y3 = WindowInAux[0, m];
                        x4 = WindowInAux[1, m + 1];
                        y4 = WindowInAux[0, m + 1];

                        x1 = XX[ILB, JLB]; y1 = YY[ILB, JLB];
                        x2 = XX[IUB, JLB]; y2 = YY[IUB, JLB];

                        if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                        {
                            for (i = ILB; i < IUB - 1; i++)
                            {
                                x1 = XX[i, JLB]; y1 = YY[i, JLB];
                                x2 = XX[i + 1, JLB]; y2 = YY[i + 1, JLB];

                                if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                                {
                                    Intersect = true;
                                    WindowInIndex.Add(new T_PointI(JLB, i));
                                }
                            }

                            if (!Intersect)
                                return;
                        }

                        x1 = XX[IUB, JLB]; y1 = YY[IUB, JLB];
                        x2 = XX[IUB, JUB]; y2 = YY[IUB, JUB];

                        if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                        {
                            for (j = JLB; j < JUB - 1; j++)
                            {
                                x1 = XX[IUB, j]; y1 = YY[IUB, j];
                                x2 = XX[IUB, j + 1]; y2 = YY[IUB, j + 1];

                                if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                                {
                                    Intersect = true;
                                    WindowInIndex.Add(new T_PointI(j, IUB - 1));
                                }
                            }

                            if (!Intersect)
                                return;
                        }

                        x1 = XX[ILB, JUB]; y1 = YY[ILB, JUB];
                        x2 = XX[IUB, JUB]; y2 = YY[IUB, JUB];

                        if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                        {
                            for (i = ILB; i < IUB - 1; i++)
                            {
                                x1 = XX[i, JUB]; y1 = YY[i, JUB];
                                x2 = XX[i + 1, JUB]; y2 = YY[i + 1, JUB];

                                if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                                {
                                    Intersect = true;
                                    WindowInIndex.Add(new T_PointI(JUB - 1, i));
                                }
                            }

                            if (!Intersect)
                                return;
                        }

                        x1 = XX[ILB, JLB]; y1 = YY[ILB, JLB];
                        x2 = XX[ILB, JUB]; y2 = YY[ILB, JUB];

                        if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                        {
                            for (j = JLB; j < JUB - 1; j++)
                            {
                                x1 = XX[ILB, j]; y1 = YY[ILB, j];
                                x2 = XX[ILB, j + 1]; y2 = YY[ILB, j + 1];

                                if (segIntersectSeg(x1, y1, x2, y2, x3, y3, x4, y4))
                                {
                                    Intersect = true;
                                    WindowInIndex.Add(new T_PointI(j, ILB));
                                }
                            }

                            if (!Intersect)
                                return;
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Intersects the two infinite lines first, then checks that the crossing point lies within
        /// both segments, endpoints included.
        /// </summary>
        private bool segIntersectSeg(double x1, double y1, double x2, double y2, double x3, double y3, double x4, double y4)
        {
            double x;
            double y;
            // Collinear segments also give a zero determinant, so they return false even when they
            // overlap.
            double det = (x1 - x2) * (y3 - y4) - (y1 - y2) * (x3 - x4);

            if (det == 0)   //se det for zero, as retas são paralelas
                return false;
            else
            {

                // This is the x coordinate of the line-line intersection from the determinant
                // formula. Example (0,0)–(2,2) with (0,2)–(2,0): det = -8 and x = -8 / -8 = 1.
                x = ((x3 - x4) * (x1 * y2 - y1 * x2) - (x1 - x2) * (x3 * y4 - y3 * x4)) / det;

                // y comes from whichever segment is not vertical; with a nonzero determinant the
                // two cannot both be vertical. In the example y = 2 + 1 * (1 - 2) = 1.
                if (Math.Abs(x1 - x2) > 0)
                    y = y2 + ((y1 - y2) / (x1 - x2)) * (x - x2);
                else if (Math.Abs(x3 - x4) > 0)
                    y = y4 + ((y3 - y4) / (x3 - x4)) * (x - x4);
                else
                    return false;

                // Each range check runs along the segment's longer axis, because a vertical
                // segment has no X extent to test against and a horizontal one has no Y extent. In
                // the example both checks pass for (1, 1).
                if (Math.Abs(x1 - x2) > Math.Abs(y1 - y2))
                {
                    if (x < (x1 < x2 ? x1 : x2) || x > (x1 > x2 ? x1 : x2))
                        return false;
                }
                else
                {
                    if (y < (y1 < y2 ? y1 : y2) || y > (y1 > y2 ? y1 : y2))
                        return false;
                }

                if (Math.Abs(x3 - x4) > Math.Abs(y3 - y4))
                {
                    if (x < (x3 < x4 ? x3 : x4) || x > (x3 > x4 ? x3 : x4))
                        return false;
                }
                else
                {
                    if (y < (y3 < y4 ? y3 : y4) || y > (y3 > y4 ? y3 : y4))
                        return false;
                }

                return true;
            }
        }

        /// <summary>
        /// A ray-crossing test counts the polygon edges crossed by a horizontal ray from the point
        /// toward larger X; an odd count means inside. Points on a vertex or on an edge return true
        /// at once. Edges run from vertex i to i + 1 for i below Count - 1, so the polygon must be
        /// closed by repeating its first vertex.
        /// </summary>
        private bool pointInsidePolygon(T_Point Point, T_Polygon Polygon)
        {
            int i;
            int Count = 0;
            T_Segment segment = new T_Segment();

            // A point outside the bounding box cannot be inside, so the edge loop is skipped.
            if (Point.X < Polygon.Limits.Left || Point.X > Polygon.Limits.Right || Point.Y > Polygon.Limits.Top || Point.Y < Polygon.Limits.Bottom)
                return false; //Fora do limite máximo
            else
            {
                // Example: for the square (0,0), (2,0), (2,2), (0,2), (0,0) and point (1,1), only
                // the edge at x = 2 lies to the right at y = 1, so Count = 1 and the point is
                // inside.
                for (i = 0; i < Polygon.Count - 1; i++)
                {
                    //Carrega trecho a testar
                    segment.StartAt.X = Polygon.Vertices[i].X; segment.StartAt.Y = Polygon.Vertices[i].Y;
                    segment.EndAt.X = Polygon.Vertices[i + 1].X; segment.EndAt.Y = Polygon.Vertices[i + 1].Y;

                    if ((Point.X == segment.StartAt.X && Point.Y == segment.StartAt.Y) || (Point.X == segment.EndAt.X && Point.Y == segment.EndAt.Y))
                        return true; //O ponto é igual a uma extremidade de um dos segmentos de linha

                    //Se o ponto for menor ou maior do que as extremidades do segmento, ele não irá interceptar este trecho
                    if (((Point.Y <= segment.StartAt.Y && Point.Y >= segment.EndAt.Y) || (Point.Y >= segment.StartAt.Y && Point.Y <= segment.EndAt.Y)))
                    {
                        if (segment.StartAt.Y != segment.EndAt.Y) //Declividade para cima? Se não não entra
                        {
                            // m is the inverse slope dx/dy, and xx is the X where the edge reaches
                            // the point's Y; at Point.Y = StartAt.Y it gives StartAt.X.
                            double m = (segment.StartAt.X - segment.EndAt.X) / (segment.StartAt.Y - segment.EndAt.Y);
                            double xx = (segment.StartAt.X - m * (segment.StartAt.Y - Point.Y));

                            if (xx == Point.X)
                                return true; //O ponto é igual ao ponto de interseção da reta no eixo y.

                            if (xx > Point.X)
                            {
                                // When the ray passes exactly through an edge end, the edge counts
                                // only if that end is its upper one. A vertex between a rising
                                // edge and a falling edge then counts 0 or 2 times, and a vertex
                                // on a monotone stretch counts once.
                                if ((Point.Y == segment.StartAt.Y || Point.Y == segment.EndAt.Y))
                                {
                                    var aux = (segment.StartAt.Y > segment.EndAt.Y ? segment.StartAt.Y : segment.EndAt.Y);

                                    if (Point.Y == aux)    /*Se o Point.Y == aux isso é equivalente a Point.Y == segment.EndAt.Y ou segment.StartAt.Y, 
                                             depende de quem escolhe como maior entre StarAt e EndAt.
                                            */
                                        Count++;
                                }
                                else
                                    Count++;
                            }
                        }
                        else
                        {
                            //Testa para ver se a reta esta "deitada e o ponto em cima dela". Se o PontoY == StartY e PonoY == EndY, e PontoX esta entre StartX e EndX.
                            if (segment.StartAt.Y == segment.EndAt.Y) //Se o ponto formar uma reta na horizontal.
                            {
                                // Horizontal edges never add a crossing; they only return true
                                // when the point lies on them.
                                if (Point.Y == segment.StartAt.Y)       //Se o ponto for igual a altura da reta.
                                {
                                    if (segment.StartAt.X > segment.EndAt.X) //Testa StartAt e EndAt para ver qual esta no maior X e menor X.
                                    {
                                        if (Point.X <= segment.StartAt.X && Point.X >= segment.EndAt.X) //Reta no sentido horario
                                            return true; //Reta intercepta Ponto
                                    }
                                    else if (segment.StartAt.X < segment.EndAt.X)
                                    {
                                        if (Point.X >= segment.StartAt.X && Point.X <= segment.EndAt.X) //Sentido Anti horario
                                            return true; //Reta intercepta Ponto
                                    }
                                    else    //Cell.StartAt.X == Cell.EndAt.X
                                    {
                                        if (Point.X == segment.StartAt.X) //e também igual a Cell.EndAt.X
                                            return true; //Point é igual() aos dois pontos que formam a reta
                                    }
                                }
                            }
                        }
                    }
                }

                // Integer Count / 2 truncates, so the double division is larger exactly when Count
                // is odd: Count 3 gives 1.5 > 1, while Count 4 gives 2 > 2, which is false.
                if ((double)Count / 2 > (Count / 2)) //É da paridade do Count: se for par está fora, se for impar esta dentro.
                    return true;
                else
                    return false; //No else temos que o valor deu localizado em um mesmo local, logo fora da área.
            }
        }
        #endregion

        #region Auxiliar functions

        /// <summary>
        /// Row 0 holds Y and row 1 holds X, with columns in bottom-left, top-left, top-right,
        /// bottom-right order; every private cell routine indexes arrays this way.
        /// </summary>
        private double[,] cellToDoubleArray(T_Cell cell)
        {
            double[,] ret = new double[2, 4];
            ret[0, 0] = cell.BottomLeft.Y;
            ret[0, 1] = cell.TopLeft.Y;
            ret[0, 2] = cell.TopRight.Y;
            ret[0, 3] = cell.BottomRight.Y;
            ret[1, 0] = cell.BottomLeft.X;
            ret[1, 1] = cell.TopLeft.X;
            ret[1, 2] = cell.TopRight.X;
            ret[1, 3] = cell.BottomRight.X;

            return ret;
        }

        /// <summary>
        /// This is the inverse of cellToDoubleArray for the same 2x4 layout.
        /// </summary>
        private T_Cell doubleArrayToCell(double[,] array)
        {
            return new T_Cell(
                new T_Point(array[1, 0], array[0, 0]),
                new T_Point(array[1, 1], array[0, 1]),
                new T_Point(array[1, 2], array[0, 2]),
                new T_Point(array[1, 3], array[0, 3]));
        }

        /// <include file='Galretor.Utilities.Geometry.FortranGeometry.xml' path='FortranGeometry/TwoPointsToCell/*'/>
        public T_Cell TwoPointsToCell(double lowerLeftX, double lowerLeftY, double upperRightX, double upperRightY)
        {
            // pointInsideCell compares against BottomLeft and TopRight, so the resulting cell
            // matches points only when the lower-left values are not greater than the upper-right
            // ones on both axes.
            return new T_Cell(
                new T_Point(lowerLeftX, lowerLeftY),
                new T_Point(lowerLeftX, upperRightY),
                new T_Point(upperRightX, upperRightY),
                new T_Point(upperRightX, lowerLeftY));
        }

        private T_CellI intArrayToCellI(int[,] array)
        {
            // Row 1, which holds the column indexes, becomes X, and row 0, which holds the row
            // indexes, becomes Y of each corner.
            return new T_CellI(
                new T_PointI(array[1, 0], array[0, 0]),
                new T_PointI(array[1, 1], array[0, 1]),
                new T_PointI(array[1, 2], array[0, 2]),
                new T_PointI(array[1, 3], array[0, 3]));
        }

        private double polygonArea(
            double x1,
            double y1,
            double x2,
            double y2,
            double x3,
            double y3,
            double x4,
            double y4)
        {
            // This is the signed shoelace area of the four corners taken in order: positive for
            // counterclockwise order and negative for clockwise. Example: the unit square taken
            // counterclockwise gives terms 0, 1, 1, 0 and an area of 0.5 * 2 = 1.
            double polygonArea = 0;
            double x12 = x1 * y2 - x2 * y1;
            double x23 = x2 * y3 - x3 * y2;
            double x34 = x3 * y4 - x4 * y3;
            double x41 = x4 * y1 - x1 * y4;

            polygonArea = 0.5 * (x12 + x23 + x34 + x41);

            return polygonArea;
        }
        #endregion
    }
}
