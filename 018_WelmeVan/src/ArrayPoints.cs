using System;
using System.Collections.Generic;
using GALVENO.Geometry3D;
using GALVENO.DataModel;
using GALVENO.BasicTypes;

  /// <summary>
  /// Finds 2D points within tolerance using columns of x intervals, each holding y intervals with
  /// lists of point indices into the shared points list.
  /// </summary>
  internal class PointsMapper
  {
    private IList<IPoint3D> points;

    private List<Tuple<double, double, List<Tuple<double, double, List<int>>>>> map;

    private double elementSize;
    private double tolerance;

    private double xLimit;
    private double yLimit;

    private double scaleFactor;
    private int zeroIndexGuard;
    private double deltaX, deltaY;
    private int[,] pointMatrix;

    /// <summary>
    /// Initialize overrides these to 20, so buckets span 20 element sizes on each axis.
    /// </summary>
    private int elemX = 30;
    private int elemY = 30;

    public PointsMapper(IList<IPoint3D> points, double elementSize, double tolerance)
    {
      this.Initialize(points, elementSize, tolerance);
    }

    /// <summary>
    /// Returns point index, if not found returns -1
    /// found by x and y within tolerance
    /// </summary>
    public int GetPointIndex(double x, double y)
    {
      return this.GetPointBase(x, y, true);
    }

    /// <summary>
    /// Returns point id, if not found returns -1
    /// found by x and y within tolerance
    /// </summary>
    public int GetPointId(double x, double y)
    {
      return this.GetPointBase(x, y, false);
    }

    /// <summary>
    /// Returns point id, if not found returns -1
    /// found by x and y within tolerance
    /// </summary>
    public int GetPointIdExt(double x, double y)
    {
      // pointMatrix is filled from the points on the first call; with no points the plain lookup
      // is used, and a position outside the matrix is searched by the boundaries.
      if (this.pointMatrix == null)
        this.InitializePointMatrix(this.points);
      if (this.pointMatrix == null)
        return this.GetPointId(x, y);

      int xIndex = (int)Helper.round(this.scaleFactor * (x - this.deltaX));
      int yIndex = (int)Helper.round(this.scaleFactor * (y - this.deltaY));

      int inx = xIndex >= 0 && yIndex >= 0 && xIndex < this.pointMatrix.GetLength(0) && yIndex < this.pointMatrix.GetLength(1) ? this.pointMatrix[xIndex, yIndex] : 0;
      // Stored values are index plus zeroIndexGuard, so 0 means an empty cell and the guard is
      // subtracted back.
      if (inx > 0)
      {
        return ((AnalysisModel.Node)this.points[inx - this.zeroIndexGuard]).Id;
      }
      // searh by the x and y boundaries
      else
      {
        List<int> inxs = this.GetBoundaryList(x, y);
        for (int i = 0; i < inxs.Count; i++)
        {
          if (this.Equal(x, this.points[inxs[i]].X) && this.Equal(y, this.points[inxs[i]].Y))
          {
            return ((AnalysisModel.Node)this.points[inxs[i]]).Id;
          }
        }
      }

      return -1;
    }

    /// <summary>
    /// Files a point added after construction into the bucket for its position, growing the grid
    /// when needed.
    /// </summary>
    public void AddPointIndex(double x, double y, int inx)
    {
      List<int> inxs = this.GetBoundaryList(x, y);
      inxs.Add(inx);
    }

    #region private

    /// <summary>
    /// Builds buckets from the bounding box of the points, then files every point index into its
    /// bucket.
    /// </summary>
    private void Initialize(IList<IPoint3D> points, double elementSize, double tolerance)
    {
      this.elemX = 20;
      this.elemY = 20;

      this.points = points;
      this.elementSize = elementSize;
      this.tolerance = tolerance;

      this.map = new List<Tuple<double, double, List<Tuple<double, double, List<int>>>>>();

      // With no points the map stays empty; GetBoundaryList then builds the first column on
      // demand.
      if (points.Count < 1)
        return;

      double maxX = double.MinValue;                                
      double minX = double.MaxValue;

      double maxY = double.MinValue;
      double minY = double.MaxValue;

      for (int i = 0; i < points.Count; i++)
      {
        IPoint3D p = points[i];
        if (p.X > maxX)
          maxX = p.X;
        if (p.X < minX)
          minX = p.X;
        if (p.Y > maxY)
          maxY = p.Y;
        if (p.Y < minY)
          minY = p.Y;
      }

      // With elementSize 0.001, each bucket spans 0.02 on each axis.
      double dx = this.elemX * elementSize;
      double dy = this.elemY * elementSize;

      // vertical lines
      double x = minX;

      // Steps from min to max; the inner break stops once the last interval reaches or passes the
      // maximum, so the top edge is always covered.
      while (!this.Equal(x, maxX))
      {
        double newX = x + dx;
        Tuple<double, double, List<Tuple<double, double, List<int>>>> newTuple = 
          new Tuple<double, double, List<Tuple<double, double, List<int>>>>(x, newX, new List<Tuple<double, double, List<int>>>());  

        double y = minY;

        while (!this.Equal(y, maxY))
        {
          double newY = y + dy;
          Tuple<double, double, List<int>> newTuple2 = 
            new Tuple<double, double, List<int>>(y, newY, new List<int>());
          
          newTuple.Item3.Add(newTuple2);

          y = newY;

          if (y >= maxY)
            break;
        }

        this.map.Add(newTuple);

        x = newX;

        if (x >= maxX)
          break;
      }

      // Points go in after the grid exists so each lands in an existing bucket; out-of-grid points
      // extend it.
      for (int i = 0; i < points.Count; i++)
      {
        IPoint3D p = points[i];

        double pointY = p.Y;
        double pointX = p.X;

        List<int> inxs = this.GetBoundaryList(pointX, pointY);
        inxs.Add(i);
      }
    }

    private void InitializePointMatrix(IList<IPoint3D> points)
    {

      if (points.Count < 1)
        return;

      // the scale factor value 1000 is determined by experement in conjunction with traunated number
      //  1000 = div 0.001
      this.scaleFactor = 1000; 

      // we use offset dueto security the index is not negetive
      // offset due to tolerance
      this.zeroIndexGuard = 1000;

      // The offset puts the smallest coordinate at index 0, so rounded indices are non-negative
      // for the given points.
      this.SetPointMatrixOffset(points, points.Count);
      this.SetPointMatrixUpperLimits(points, points.Count);

      // For example xLimit 2.5 with deltaX 0.5 gives 2000 columns plus one.
      int xInxMax = 
        (int)Helper.round(this.scaleFactor * (this.xLimit - this.deltaX));

      int yInxMax = 
        (int)Helper.round(this.scaleFactor * (this.yLimit - this.deltaY));

      this.pointMatrix = new int[xInxMax + 1, yInxMax + 1];

      for (int i = 0; i < points.Count; i++)
      {
        IPoint3D p = points[i];

        int xIndex = (int)Helper.round(this.scaleFactor * (p.X - this.deltaX));
        int yIndex = (int)Helper.round(this.scaleFactor * (p.Y - this.deltaY));

        this.pointMatrix[xIndex, yIndex] = this.zeroIndexGuard + i;
      }
    }

    private void SetPointMatrixOffset(IList<IPoint3D> points, int size)
    {
      this.deltaX = double.MaxValue;
      this.deltaY = double.MaxValue;

      for (int i = 0; i < size; i++)
      {
        IPoint3D p = points[i];

        if (p.X < this.deltaX)
          this.deltaX = p.X;
        if (p.Y < this.deltaY)
          this.deltaY = p.Y;
      }
    }

    private void SetPointMatrixUpperLimits(IList<IPoint3D> points, int size)
    {
      // Starting at the smallest positive double, so all-negative coordinates leave the limit
      // above every point.
      this.xLimit = 2.2250738585072014e-308;
      this.yLimit = 2.2250738585072014e-308;

      for (int i = 0; i < size; i++)
      {
        IPoint3D p = points[i];

        if (p.X > this.xLimit)
          this.xLimit = p.X;
        if (p.Y > this.yLimit)
          this.yLimit = p.Y;
      }
    }

    private int Convert2PointMatrixIndex(double pos, double delta)
    {
      return (int)Helper.round(this.scaleFactor * (pos - delta));
    }

    /// <summary>
    /// Returns list of point indexes
    /// </summary>
    private List<int> GetBoundaryList(double x, double y)
    {
      // according tih the point position extend or move the map
      double maxX = double.MinValue;
      double minX = double.MaxValue;

      for (int i = 0; i < this.map.Count; i++)
      {
        Tuple<double, double, List<Tuple<double, double, List<int>>>> t = this.map[i];

        // A point within tolerance of an interval edge counts as inside, so a point on a shared
        // border matches the first interval in list order.
        if ((x > t.Item1 ||
          t.Item1 - x < this.tolerance) &&
          (x < t.Item2 ||
          x - t.Item2 < this.tolerance))
        {
          double minY = double.MaxValue;
          double maxY = double.MinValue;

          for (int j = 0; j < t.Item3.Count; j++)
          {
            Tuple<double, double, List<int>> u = t.Item3[j];

            if ((y > u.Item1 ||
                  u.Item1 - y < this.tolerance) &&
                (y < u.Item2 ||
                  y - u.Item2 < this.tolerance))
              return u.Item3;

            else
            {
              // find first point with which to extend the second dimension - one dimensin is same
              if (u.Item2 > maxY)
                maxY = u.Item2;
              if (u.Item1 < minY)
                minY = u.Item1;
            }
          }

          // add point to secon dimension, from the top to bottom
          double yStep = this.elemY * this.elementSize;
          Tuple<double, double, List<int>> newTuple2 = null;

          // Rows are prepended below the lowest row or appended above the highest until the point
          // is covered; the last created row is returned.
          if (t.Item3.Count == 0)
          {
            newTuple2 =
              new Tuple<double, double, List<int>>(y, y + yStep, new List<int>());
            t.Item3.Add(newTuple2);
          }
          else if (y < minY) // size of point is smaller then found interval
          {
            double yIter = minY;
            while (!this.Equal(yIter, y))
            {
              double newY = yIter - yStep;
              newTuple2 =
                new Tuple<double, double, List<int>>(newY, yIter, new List<int>());

              t.Item3.Insert(0, newTuple2);
              yIter = newY;

              if (yIter <= y)
                break;
            }
          }
          else // size of point is greater, then found max interval
          {
            double yIter = maxY;

            while(!this.Equal(yIter, y))
            {
              double newY = yIter + yStep;
              newTuple2 =
                new Tuple<double, double, List<int>>(yIter, newY, new List<int>());

              t.Item3.Add(newTuple2);
              yIter = newY;

              if (yIter >= y)
                break;
            }
          }

          // A column with no rows gets a single row starting at y.
          return newTuple2.Item3;
        }

        else
        {
          if (t.Item2 > maxX)
            maxX = t.Item2;
          if (t.Item1 < minX)
            minX = t.Item1;
        }
      }

      // add point to first dimension, from the left to right
      // first point size for dimension is tested by tolerance
      // chek the input of the method for first dimension
      double eAx = this.elementSize;
      double dx = this.elemX * eAx; 
      double dy = this.elemY * eAx;

      // New columns get a single row starting at y, so rows in different columns need not line up.
      if (this.map.Count == 0)
      {
        Tuple<double, double, List<Tuple<double, double, List<int>>>> firstTuple =
          new Tuple<double, double, List<Tuple<double, double, List<int>>>>(x, x + dx, new List<Tuple<double, double, List<int>>>());
        Tuple<double, double, List<int>> firstTuple2 =
          new Tuple<double, double, List<int>>(y, dy + y, new List<int>());
        firstTuple.Item3.Add(firstTuple2);
        this.map.Add(firstTuple);
        return firstTuple2.Item3;
      }
      else if (x < minX)
      {
        double xIter = minX;
        Tuple<double, double, List<Tuple<double, double, List<int>>>> newTuple = null;

        while (!this.Equal(xIter, x))
        {
          double newX = xIter - dx;
          newTuple = 
            new Tuple<double, double, List<Tuple<double, double, List<int>>>>(newX, xIter, new List<Tuple<double, double, List<int>>>());

          Tuple<double, double, List<int>> newTuple2 =
            new Tuple<double, double, List<int>>(y, dy + y, new List<int>());
          newTuple.Item3.Add(newTuple2);

          this.map.Insert(0, newTuple);

          xIter = newX;

          if (xIter <= x)
            break;
        }

        // Column insertion always takes place at index 0, so the column covering x is the last
        // inserted one.
        return newTuple.Item3[0].Item3;
      }
      else
      {
        double xIter = maxX;
        Tuple<double, double, List<int>> newTuple2 = null;

        while (!this.Equal(xIter, x))
        {
          double newX = xIter + dx;
          Tuple<double, double, List<Tuple<double, double, List<int>>>> newTuple = 
            new Tuple<double, double, List<Tuple<double, double, List<int>>>>(xIter, newX, new List<Tuple<double, double, List<int>>>());

          newTuple2 = 
            new Tuple<double, double, List<int>>(y, dy + y, new List<int>());
          newTuple.Item3.Add(newTuple2);

          this.map.Add(newTuple);

          xIter = newX;

          if (xIter >= x)
            break;
        }

        return newTuple2.Item3;
      }
    }

    /// <summary>
    /// Returns point index, if not found returns -1
    /// found by x and y within tolerance
    /// </summary>
    /// <param name="index">set to true if point index is returned</param>
    private int GetPointBase(double x, double y, bool index)
    {
      int cnt = this.points.Count;

      int inxInit;

      // The last 32 points are checked first by direct scan, since recently added points are the
      // likely matches; for 100 points, indices 99 down to 68.
      int last = cnt - 32;

      int last100 = last > 0 ? last : 0;

      // we start to search by last points, because the line boundary is after coridno elements
      inxInit = cnt - 1;
      for (int i = inxInit; i >= last100; i--)
      {
        GALVENO.Geometry3D.IPoint3D p = this.points[i];

        if (this.Equal(x, p.X) && this.Equal(y, p.Y))
          return index ? i : ((AnalysisModel.Node)p).Id;
      }

      // searh by the x and y boundaries
      List<int> inxs = this.GetBoundaryList(x, y);
      for (int i = 0; i < inxs.Count; i++)
      {
        GALVENO.Geometry3D.IPoint3D p = this.points[inxs[i]];

        if (this.Equal(x, p.X) && this.Equal(y, p.Y))
        {
          return index ? inxs[i] : ((AnalysisModel.Node)p).Id;
        }
      }

      return -1;
    }

    /// <summary>
    /// Strict comparison: a difference exactly equal to tolerance is not equal.
    /// </summary>
    private bool Equal(double val1, double val2)
    {
      if (val1 > val2)
      {
        if (val1 - val2 < this.tolerance)
          return true;

        return false;
      }

      if (val2 - val1 < this.tolerance)
        return true;

      return false;
    }

    private bool LesserOrEqual(double val1, double val2)
    {
      if (val1 > val2)
      {
        if (val1 - val2 < this.tolerance)
          return true;

        return false;
      }

      return true;
    }

    private bool GreaterOrEqual(double val1, double val2)
    {
      if (val1 > val2)
        return true;

      else
      {
        if (val2 - val1 < this.tolerance)
          return true;

        return false;
      }
    }
    #endregion
  }

      internal class ZeinerLine
      {
        public int From;
        public int To;
      }

      /// <summary>
      /// Region point registry: Points are in region coordinates, AnalysisNodes are their global
      /// copies with the same ids.
      /// </summary>
      internal class ArrayPoints
      {
        #region members
        // souradnicovy system, v kterem jsou pozice udany
        GALVENO.Geometry3D.Matrix44 lcsRegion;
        int maxID;

        // db - tolerance is problem like #1000  where is 10.1 unexpected same as 0.1, for example the next one
        double tolerance;
        double elementSize;

        PointsMapper pointsMapper;
        // body na oblasti
        public IList<GALVENO.Geometry3D.IPoint3D> Points;
        public IList<IList<GALVENO.Geometry3D.IPoint3D>> Holes;
        public IList<GALVENO.Geometry3D.IPoint3D> InnerPoints;
        // body pro AnalysisModel
        public IList<GALVENO.Geometry3D.IPoint3D> AnalysisNodes;
        // cary pro AnalysisModel
        public IList<ZeinerLine> InnerLinesInx;
        // Pripojovaci body pro tuhe hrany
        public IList<int> InnerPointsInx;
        #endregion

        #region private methods
        /// <summary>
        /// Ids are assigned from maxID, so call UpdateMaxId first when AnalysisNodes already hold
        /// ids.
        /// </summary>
        int Add(double x, double y, double z)
        {
          int id = ++this.maxID;
          AnalysisModel.Node ipoint = new AnalysisModel.Node();

          ipoint.X = x;
          ipoint.Y = y;
          ipoint.Z = z;
          ipoint.Id = id;

          this.Points.Add(ipoint);

          // The mapper shares the Points list, so the new index must be filed at once or later
          // lookups miss it.
          if (this.pointsMapper != null)
          {
            // we have to add it immadialtely
            int iPoint = this.Points.Count - 1;//get lastly added
            this.pointsMapper.AddPointIndex(x, y, iPoint);
          }

          // Uses lcsRegion, which only TransTo sets, so TransTo must run before any Add.
          GALVENO.Geometry3D.IPoint3D transformedPoint = this.lcsRegion.TransformToGCS(ipoint);
          GALVENO.Geometry3D.IPoint3D newPoint = this.CreateNode(transformedPoint, id);
          this.AnalysisNodes.Add(newPoint);

          return id;
        }

        int FindPoint(double x, double y, double z)
        {
          // With a mapper only x and y are compared; z is ignored.
          if (this.pointsMapper != null)
            return this.pointsMapper.GetPointId(x, y);

          for (int i = 0; i < this.Points.Count; i++)
          {
            AnalysisModel.Node p = (AnalysisModel.Node)this.Points[i];
            if (p.Equals(x, y, z, tolerance))
            {
              return p.Id;
            }
          }
          return -1;
        }

        private AnalysisModel.Node CreateNode(GALVENO.Geometry3D.IPoint3D src, int id)
        {
          AnalysisModel.Node trg = new AnalysisModel.Node();

          trg.X = src.X;
          trg.Y = src.Y;
          trg.Z = src.Z;
          trg.Id = id;

          return trg;
        }

        #endregion

        #region constructor

        public ArrayPoints()
        {
          // Defaults: tolerance 1e-4 with element size 0.001.
          this.elementSize = 0.001; 
          this.pointsMapper = null;

          Points = new List<GALVENO.Geometry3D.IPoint3D>();
          InnerLinesInx = new List<ZeinerLine>();
          InnerPointsInx = new List<int>();
          maxID = 0;
          this.tolerance = 0.0001;
        }

        #endregion
        #region public methods

        /// <summary>
        /// An out-of-range line index leaves from and to unchanged.
        /// </summary>
        public void GetLinePoints(int iLine, ref int from, ref int to)
        {
          if (iLine < InnerLinesInx.Count)
          {
            ZeinerLine line = InnerLinesInx[iLine];
            from = line.From;
            to = line.To;
          }
        }

        /// <summary>
        /// vrati identifikator v analytickem modelu
        /// pokud bod neexistuje, jsou doplneny udaje o souradnicovem systemu oblasti
        /// </summary>
        public int GetIdNode(double x, double y, double z)
        {
          int ix = -1;

          // search pointMapper
          if (this.pointsMapper != null)
          {
            ix = this.pointsMapper.GetPointId(x, y);
            if (-1 == ix)
              ix = this.Add(x, y, z);

            return ix;
          }
          else
          {
            // not pointMapper
            ix = this.FindPoint(x, y, z);
            if (-1 == ix)
              ix = this.Add(x, y, z);

            return ix;
          }
        }

        /// <summary>
        /// Vrati pozici bodu v Points, -1 pokud neexistuje
        /// Nutny pro pripojovaci body u hrany. Spojovaci hrana musi ukazovat na existujici bod
        /// 1 bias vrat od 1
        /// </summary>
        public int FindBoundaryPointInx(double x, double y, double z)
        {
            int inx = -1;

            if (this.pointsMapper != null)
            {
              inx = this.pointsMapper.GetPointIndex(x, y);

              if (inx != -1)
                return inx + 1; // biased

              else
                return -1;
            }

            for (int i = 0; i < this.Points.Count; i++)
            {
              AnalysisModel.Node p = (AnalysisModel.Node)this.Points[i];
              if (p.Equals(x, y, z, tolerance))
              {
                return i + 1; // biased
              }
            }

            return -1;
        }

        /// <summary>
        /// transformuje uzly AnalysisModelu do GCS
        /// </summary>
        public void TransTo(GALVENO.Geometry3D.Matrix44 lcsRegion)
        {
          this.lcsRegion = lcsRegion;
          for(int i = 0; i < this.Points.Count; i++)
          {
            GALVENO.Geometry3D.IPoint3D p = this.Points[i];
            AnalysisModel.Node node = (AnalysisModel.Node)p;

            GALVENO.Geometry3D.IPoint3D transformedPoint = lcsRegion.TransformToLCS(p);
            AnalysisModel.Node newPoint = this.CreateNode(transformedPoint, node.Id);

            this.Points[i] = newPoint;
          }
        }

        /// <summary>
        /// aktualizuje maxId
        /// </summary>
        public void UpdateMaxId()
        {
          for(int i = 0; i < this.AnalysisNodes.Count; i++)
          {
            AnalysisModel.Node p = (AnalysisModel.Node)this.AnalysisNodes[i];
            if(this.maxID < p.Id)
              this.maxID = p.Id;
          }
        }

        /// <summary>
        /// Tolerance drops to 1e-5 only for element sizes below 0.001 and is never raised back.
        /// </summary>
        public void SetTolerance(double elementSize)
        {
          this.elementSize = elementSize;
          if (elementSize < 0.001)
          {
            this.tolerance = 1e-05;
          }
        }

        /// <summary>
        /// Call after Points are complete in their final coordinates; the mapper indexes the list
        /// once and then only through Add.
        /// </summary>
        public void InitializePointMapper()
        {
          this.pointsMapper = new PointsMapper(this.Points, this.elementSize, this.tolerance);
        }

        #endregion
      }
