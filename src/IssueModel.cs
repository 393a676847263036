/*
 * Builds the JSON payload for one checked clause. While checks run, IssueDic groups Component
 * objects under IssueCaseInfo keys, and the IssueModel constructor turns that dictionary into a
 * list of IssueCase entries. The same constructor turns detail components that carry no issue case
 * into warnings. Each Component may hold an IssueAnnotation that collects drawing shapes in lists
 * created on first add, with every shape sharing AnnotationItem's color, width and text fields and
 * placing points through Point. Members marked JsonIgnore, such as Guid, StoreyName, UserLabel and
 * BimReviewPart, stay out of the output.
 */
using Newtonsoft.Json;
using Newtonsoft.Json.Converters;
using FENBEVO.IDBModel.DataDefinition;
using System.Collections.Generic;
using System.Linq;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// 问题集
    /// </summary>
    public class IssueModel
    {
        /// <summary>
        /// 问题
        /// </summary>
        /// <param name="issueDic"></param>
        /// <param name="detailComponents"></param>
        public IssueModel(IssueDic issueDic, List<DetailComponent> detailComponents = null)
        {
            // Every new model starts open and automatic, and gets an Id from a fresh GUID in N
            // format: 32 hex digits without hyphens. Each construction therefore yields a new id.
            Status = Status.Open;
            IssueType = IssueType.Auto;
            //初始化  默认值问题类型为强制性条文  
            Id = System.Guid.NewGuid().ToString("N");
            // The review part is a BimReview instance held through its base type. It defaults to a
            // compulsory-clause problem with the residential design category and the default
            // review category. Because the setter is private, outside code can change its
            // properties but cannot replace the object.
            BimReviewPart = new BimReview() { Problem = ProblemType.Compulsory, ReviewCategory = ReviewCategory.Default, Compulsory = CompulsoryType.ResidentialDesign };

            // Cases are read from the dictionary once, here. Components added afterwards under an
            // existing key still appear, because each IssueCase holds the same list object. Keys
            // added to the IssueDic later do not appear.
            IssueCases = issueDic.GetIssueCases();

            // Detail components whose IssueCase is null or empty become warnings that keep their
            // own status, storey and description. A null detailComponents argument makes this
            // result null and skips the step.
            List<IssueDetail> warnings = detailComponents?.Where(x => string.IsNullOrEmpty(x.IssueCase)).Select(x => new IssueDetail(x)).ToList();

            // Warnings is assigned only when at least one item exists. With none it stays null, so
            // under default serializer settings the warnings field is written as null rather than
            // an empty array.
            if (warnings != null && warnings.Any())
            {
                Warnings = warnings;
            }
        }

        /// <summary>
        /// 问题ID
        /// </summary>
        [JsonProperty("issueId")]
        public string Id { get; set; }

        /// <summary>
        /// 状态：open/close/delete
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Status Status { get; set; }

        /// <summary>
        /// 问题类型：auto/manual
        /// </summary>
        [JsonProperty("issueType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public IssueType IssueType { get; set; }

        /// <summary>
        /// 规则库 - 条文ID
        /// </summary>
        [JsonProperty("standardId")]
        public string StandardId { get; set; }

        /// <summary>
        /// 规则库 - 条文编号
        /// </summary>
        [JsonProperty("standardEntry")]
        public string StandardEntry { get; set; }

        [JsonProperty("standardType")]
        public string StandardType { get; set; }

        /// <summary>
        /// 规则库 - 条文标题
        /// </summary>
        [JsonProperty("standardName")]
        public string StandardName { get; set; }

        /// <summary>
        /// 规则库 - 条文内容
        /// </summary>
        [JsonProperty("standardContent")]
        public string StandardContent { get; set; }

        /// <summary>
        /// IssueCases has no setter and is filled only by the constructor, though the list it
        /// returns can still be modified.
        /// </summary>
        [JsonProperty("issueCases")]
        public List<IssueCase> IssueCases { get; }

        [JsonProperty("warnings")]
        public List<IssueDetail> Warnings { get; }

        [JsonIgnore]
        public BimReviewPart BimReviewPart { get; private set; }
    }

    /// <summary>
    /// One JSON entry per component reported as a warning, built from either a DetailComponent or a
    /// Component.
    /// </summary>
    public class IssueDetail
    {
        /// <summary>
        /// 构件ID
        /// </summary>
        [JsonProperty("componentId")]
        public string ComponentId { get; set; }

        /// <summary>
        /// 构件状态：Ignore/Cancel/Recovery
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public DetailStatus Status { get; set; }

        /// <summary>
        /// 所属楼层信息
        /// </summary>
        [JsonProperty("storeyNo")]
        public int? StoreyNo { get; set; }

        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// Copies status, storey and description from the detail component, and takes the component
        /// id from its Object through GetComponentId.
        /// </summary>
        public IssueDetail(DetailComponent obj)
        {
            ComponentId = obj.Object.GetComponentId();
            Status = obj.Status;
            StoreyNo = obj.StoreyNo;
            Description = obj.Description;
        }

        /// <summary>
        /// When built from a Component, the status is always Ignore whatever the component's own
        /// status is. The id is the component's Id, not its Guid or ViewableId.
        /// </summary>
        public IssueDetail(Component component)
        {
            ComponentId = component.Id;
            Status = DetailStatus.Ignore;
            StoreyNo = component.StoreyNo;
            Description = component.Description;
        }
    }

    /// <summary>
    /// 问题详情字典
    /// </summary>
    public class IssueDic
    {
        /// <summary>
        /// Keys compare by description only. For example, adding a component under level "A" with
        /// description X, then another under level "B" with description X, yields one case with
        /// level A that holds both components.
        /// </summary>
        private readonly Dictionary<IssueCaseInfo, List<Component>> _issueDic;

        public IssueDic()
        {
            _issueDic = new Dictionary<IssueCaseInfo, List<Component>>();
        }

        /// <summary>
        /// A null case or a null component is ignored. Otherwise the component joins the existing
        /// list for that description or starts a new one-item list. Adding the same component twice
        /// stores it twice.
        /// </summary>
        public void AddComponent(IssueCaseInfo issueCaseInfo, Component component)
        {
            if (issueCaseInfo == null || component == null)
            {
                return;
            }

            // TryGetValue hands back the stored list itself, so appending to it updates the
            // dictionary entry without writing the list back.
            if (_issueDic.TryGetValue(issueCaseInfo, out List<Component> components))
            {
                components.Add(component);
            }
            else
            {
                _issueDic[issueCaseInfo] = new List<Component>() { component };
            }
        }

        /// <summary>
        /// Builds one IssueCase per key, in the dictionary's enumeration order. Each case's
        /// Components is the dictionary's own list rather than a copy, so changes made through
        /// either are visible through both.
        /// </summary>
        public List<IssueCase> GetIssueCases(List<DetailComponent> detailComponents = null)
        {
            List<IssueCase> issueCases = new List<IssueCase>();

            foreach (IssueCaseInfo info in _issueDic.Keys)
            {
                // Level, description, legend and view type come from the stored key. When
                // descriptions collided, that is the first key added under that description.
                IssueCase issueCase = new IssueCase(info.IssueLevel, info.Description, info.LegendId, info.ViewType)
                {
                    Components = _issueDic[info]
                };

                issueCases.Add(issueCase);
            }

            return issueCases;
        }

        /// <summary>
        /// Returns true when there are no keys or every list is empty. AddComponent always creates
        /// lists with one item, so a list can only become empty if it is changed through a returned
        /// IssueCase.
        /// </summary>
        public bool IsEmpty()
        {
            return !_issueDic.Values.Any(c => c.Any());
        }
    }

    /// <summary>
    /// A new component starts open with a Fail result, so callers must set Result explicitly for
    /// any other outcome.
    /// </summary>
    public class Component
    {
        public Component()
        {
            Status = Status.Open;
            Result = ComponentResult.Fail;
        }

        /// <summary>
        /// 构件编号
        /// </summary>
        [JsonProperty("componentId")]
        public string Id { get; set; }

        /// <summary>
        /// Guid is kept out of the JSON; the identifier that is written is Id, under componentId.
        /// </summary>
        [JsonIgnore]
        public string Guid { get; set; }

        /// <summary>
        /// 用到的场景
        /// </summary>
        [JsonProperty("componentViewableId")]
        public string ViewableId { get; set; }

        /// <summary>
        /// 构件名称
        /// </summary>
        [JsonProperty("componentName")]
        public string Name { get; set; }

        /// <summary>
        /// StringEnumConverter writes the enum member name instead of its number, as it does for
        /// Status and Result below.
        /// </summary>
        [JsonProperty("componentType")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ComponentType Type { get; set; }

        /// <summary>
        /// 上下联动
        /// </summary>
        [JsonProperty("relatedComponents")]
        public List<ComponentKey> RelatedComponents { get; set; }

        /// <summary>
        ///  构件默认所在楼层ID--构件编号
        /// </summary>
        [JsonProperty("defaultStorey")]
        public string DefaultStorey { get; set; }

        [JsonProperty("defaultStoreyViewableId")]
        public string DefaultStoreyViewableId { get; set; }

        /// <summary>
        /// 所属楼层信息
        /// </summary>
        [JsonProperty("storeyNo")]
        public int? StoreyNo { get; set; }

        /// <summary>
        ///  构件所在楼层ID--构件编号
        /// </summary>
        [JsonProperty("relatedStoreys")]
        public List<ComponentKey> RelatedStoreys { get; set; }

        /// <summary>
        /// 构件状态：open/ignore/cancel
        /// </summary>
        [JsonProperty("status")]
        [JsonConverter(typeof(StringEnumConverter))]
        public Status Status { get; set; }

        /// <summary>
        /// 构件结果：通过/未通过/不涉及/错误
        /// </summary>
        [JsonProperty("result")]
        [JsonConverter(typeof(StringEnumConverter))]
        public ComponentResult Result { get; set; }

        /// <summary>
        /// 备注（检查点备注
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }

        /// <summary>
        /// 模型中对应的楼层名称
        /// 用户聚焦问题时需要看到问题所在位置
        /// 定位楼层
        /// </summary>
        [JsonIgnore]
        public string StoreyName { get; set; }

        /// <summary>
        /// Revit的IDING 问题图元生成的标记
        /// </summary>
        [JsonIgnore]
        public string UserLabel { get; set; }

        /// <summary>
        /// 问题图元
        /// </summary>
        [JsonProperty("annotation")]
        public IssueAnnotation Annotation { get; set; }
    }

    /// <summary>
    /// Each shape list stays null until its first Add call. Newtonsoft.Json still serializes these
    /// private properties because they carry JsonProperty, yet outside code can reach them only
    /// through the Add methods. Under default settings, lists never added to are written as null,
    /// except clouds and arcs, which are omitted when null.
    /// </summary>
    public class IssueAnnotation
    {
        [JsonProperty("polylines")]
        private List<IssuePolyline> Polylines { get; set; }

        [JsonProperty("segments")]
        private List<IssueSegment> Segments { get; set; }

        [JsonProperty("slopes")]
        private List<IssueSlope> Slopes { get; set; }

        [JsonProperty("circles")]
        private List<IssueCircle> Circles { get; set; }

        /// <summary>
        /// Clouds reuse IssueCircle, so a cloud is described by a center and radius just like a
        /// circle, but it is written under clouds.
        /// </summary>
        [JsonProperty("clouds", NullValueHandling = NullValueHandling.Ignore)]
        private List<IssueCircle> Clouds { get; set; }

        [JsonProperty("arcs", NullValueHandling = NullValueHandling.Ignore)]
        private List<IssueArc> Arcs { get; set; }

        [JsonProperty("polygons")]
        private List<IssuePolygon> Polygons { get; set; }

        [JsonProperty("icons")]
        private List<IssueIcon> Icons { get; set; }

        [JsonProperty("angles")]
        private List<IssueAngle> Angles { get; set; }

        /// <summary>
        /// Every single-item Add method follows this pattern: ignore null, create the list if it is
        /// missing, then append.
        /// </summary>
        public void AddIssuePolyline(IssuePolyline issuePolyline)
        {
            if (issuePolyline == null)
            {
                return;
            }

            if (Polylines == null)
            {
                Polylines = new List<IssuePolyline>();
            }

            Polylines.Add(issuePolyline);
        }

        public void AddIssueSegment(IssueSegment issueSegment)
        {
            if (issueSegment == null)
            {
                return;
            }

            if (Segments == null)
            {
                Segments = new List<IssueSegment>();
            }

            Segments.Add(issueSegment);
        }

        public void AddIssueArea(IssuePolygon issueArea)
        {
            if (issueArea == null)
            {
                return;
            }

            if (Polygons == null)
            {
                Polygons = new List<IssuePolygon>();
            }

            Polygons.Add(issueArea);
        }

        /// <summary>
        /// Unlike the other list overloads, this one also returns early on an empty list, so
        /// Polygons is not created only to stay empty.
        /// </summary>
        public void AddIssueArea(List<IssuePolygon> issueAreas)
        {
            if (issueAreas == null || !issueAreas.Any())
            {
                return;
            }

            if (Polygons == null)
            {
                Polygons = new List<IssuePolygon>();
            }

            Polygons.AddRange(issueAreas);
        }

        public void AddIssueSlope(IssueSlope issueSlope)
        {
            if (issueSlope == null)
            {
                return;
            }

            if (Slopes == null)
            {
                Slopes = new List<IssueSlope>();
            }

            Slopes.Add(issueSlope);
        }

        public void AddIssueCircle(IssueCircle issueCircle)
        {
            if (issueCircle == null)
            {
                return;
            }

            if (Circles == null)
            {
                Circles = new List<IssueCircle>();
            }

            Circles.Add(issueCircle);
        }

        /// <summary>
        /// A null list is ignored, but an empty list still creates an empty Circles list, which
        /// IsVaild treats the same as a missing one. AddIssueIcon and AddIssueAngle with lists
        /// behave the same way.
        /// </summary>
        public void AddIssueCircle(List<IssueCircle> issueCircle)
        {
            if (issueCircle == null)
            {
                return;
            }

            if (Circles == null)
            {
                Circles = new List<IssueCircle>();
            }

            Circles.AddRange(issueCircle);
        }

        public void AddIssueArc(IssueArc issueArc)
        {
            if (issueArc == null)
            {
                return;
            }

            if (Arcs == null)
            {
                Arcs = new List<IssueArc>();
            }

            Arcs.Add(issueArc);
        }

        /// <summary>
        /// Puts the circle into Clouds, not Circles.
        /// </summary>
        public void AddIssueCloud(IssueCircle issueCircle)
        {
            if (issueCircle == null)
            {
                return;
            }

            if (Clouds == null)
            {
                Clouds = new List<IssueCircle>();
            }

            Clouds.Add(issueCircle);
        }

        public void AddIssueIcon(IssueIcon issueIcon)
        {
            if (issueIcon == null)
            {
                return;
            }

            if (Icons == null)
            {
                Icons = new List<IssueIcon>();
            }

            Icons.Add(issueIcon);
        }

        public void AddIssueIcon(List<IssueIcon> issueIcon)
        {
            if (issueIcon == null)
            {
                return;
            }

            if (Icons == null)
            {
                Icons = new List<IssueIcon>();
            }

            Icons.AddRange(issueIcon);
        }

        public void AddIssueAngle(IssueAngle issueAngle)
        {
            if (issueAngle == null)
            {
                return;
            }

            if (Angles == null)
            {
                Angles = new List<IssueAngle>();
            }

            Angles.Add(issueAngle);
        }

        public void AddIssueAngle(List<IssueAngle> issueAngle)
        {
            if (issueAngle == null)
            {
                return;
            }

            if (Angles == null)
            {
                Angles = new List<IssueAngle>();
            }

            Angles.AddRange(issueAngle);
        }

        /// <summary>
        /// Returns true as soon as any shape list has at least one item. Null and empty lists count
        /// alike, so an annotation filled only through empty list overloads is not valid.
        /// </summary>
        public bool IsVaild()
        {
            if (Polylines != null && Polylines.Any())
            {
                return true;
            }

            if (Segments != null && Segments.Any())
            {
                return true;
            }

            if (Slopes != null && Slopes.Any())
            {
                return true;
            }

            if (Circles != null && Circles.Any())
            {
                return true;
            }

            if (Arcs != null && Arcs.Any())
            {
                return true;
            }

            if (Clouds != null && Clouds.Any())
            {
                return true;
            }

            if (Polygons != null && Polygons.Any())
            {
                return true;
            }

            if (Icons != null && Icons.Any())
            {
                return true;
            }

            if (Angles != null && Angles.Any())
            {
                return true;
            }

            return false;
        }
    }

    /// <summary>
    /// Common drawing fields shared by every shape. Color is non-nullable and defaults to the
    /// enum's zero value, while FilledColor is nullable so a shape can leave its fill unset.
    /// </summary>
    public class AnnotationItem
    {
        /// <summary>
        /// 类型：1-polyline / 2-slope / 3-区域（圆，矩形）
        /// </summary>
        [JsonProperty("type")]
        public int Type { get; set; }

        /// <summary>
        /// 颜色[默认0（状态0基础颜色,下面同理）]：0-红/1-黄/2-橙（0,1,2为实际状态0,1,2的颜色类型，并非索引）
        /// </summary>
        [JsonProperty("color")]
        public AnnotationColor Color { get; set; }

        /// <summary>
        /// 线宽
        /// </summary>
        [JsonProperty("lineWidth")]
        public int LineWidth { get; set; }

        /// <summary>
        /// 线框颜色
        /// </summary>
        [JsonProperty("filledColor")]
        public AnnotationColor? FilledColor { get; set; }

        /// <summary>
        /// 文字的描述
        /// </summary>
        [JsonProperty("description")]
        public string Description { get; set; }
    }

    public class IssuePolyline : AnnotationItem
    {
        /// <summary>
        /// polyline的坐标点
        /// </summary>
        [JsonProperty("points")]
        public List<Point> ControlPoints { get; set; }
    }

    /// <summary>
    /// A straight line given by two end points rather than a point list like the polyline.
    /// </summary>
    public class IssueSegment : AnnotationItem
    {
        /// <summary>
        /// 线段起点坐标
        /// </summary>
        [JsonProperty("start")]
        public Point StartPoint { get; set; }

        /// <summary>
        /// 线段终点标
        /// </summary>
        [JsonProperty("end")]
        public Point EndPoint { get; set; }
    }

    /// <summary>
    /// The slope value is text rather than a number, so it is written to JSON exactly as set. The
    /// curve points, midpoint and direction are independent fields that nothing here derives from
    /// one another.
    /// </summary>
    public class IssueSlope : AnnotationItem
    {
        /// <summary>
        /// 曲线上的点
        /// </summary>
        [JsonProperty("curve")]
        public List<Point> PointsOnCurve { get; set; }

        /// <summary>
        /// 曲线中点坐标
        /// </summary>
        [JsonProperty("mid")]
        public Point MidPoint { get; set; }

        /// <summary>
        /// 箭头朝向
        /// </summary>
        [JsonProperty("direction")]
        public Point Direction { get; set; }

        /// <summary>
        /// 坡度值, 百分比
        /// e.g: 1%
        /// </summary>
        [JsonProperty("slope")]
        public string Value { get; set; }
    }

    /// <summary>
    /// Radius is a plain double with no unit conversion or range check here; the same class also
    /// describes clouds.
    /// </summary>
    public class IssueCircle : AnnotationItem
    {
        /// <summary>
        /// 圆心坐标点
        /// </summary>
        [JsonProperty("center")]
        public Point CenterPoint { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        [JsonProperty("radius")]
        public double Radius { get; set; }
    }

    /// <summary>
    /// Holds both a center and radius and a list of points on the arc. Nothing here derives one
    /// from the other, so the caller must set them consistently.
    /// </summary>
    public class IssueArc : AnnotationItem
    {
        /// <summary>
        /// 圆心坐标点
        /// </summary>
        [JsonProperty("center")]
        public Point CenterPoint { get; set; }

        /// <summary>
        /// 半径
        /// </summary>
        [JsonProperty("radius")]
        public double Radius { get; set; }

        /// <summary>
        /// 圆弧上点（起点，中间点，终点）
        /// </summary>
        [JsonProperty("points")]
        public List<Point> PointsOnArc { get; set; }
    }

    /// <summary>
    /// Vertices are written in the order given; nothing here closes or reorders them.
    /// </summary>
    public class IssuePolygon : AnnotationItem
    {
        /// <summary>
        /// 多边形的顶点坐标
        /// </summary>
        [JsonProperty("points")]
        public List<Point> Vertices { get; set; }
    }

    /// <summary>
    /// Marks a single location with the icon kind chosen by IconId.
    /// </summary>
    public class IssueIcon : AnnotationItem
    {
        /// <summary>
        /// 坐标
        /// </summary>
        [JsonProperty("location")]
        public Point Location { get; set; }

        /// <summary>
        /// 类型
        /// </summary>
        [JsonProperty("iconId")]
        public IconId IconId { get; set; }
    }

    /// <summary>
    /// The angle value is stored next to its three points and is not computed from them here.
    /// </summary>
    public class IssueAngle : AnnotationItem
    {
        /// <summary>
        /// 角度上的3个点
        /// 0 - O , 1 - A, 2 - B
        /// </summary>
        [JsonProperty("points")]
        public List<Point> ControlPoints { get; set; }

        /// <summary>
        /// 角度值
        /// </summary>
        [JsonProperty("angle")]
        public double Angle { get; set; }
    }

    /// <summary>
    /// Coordinates default to 0 when unset, so a point given only X and Y is written with z as 0.
    /// </summary>
    public class Point
    {
        /// <summary>
        /// 横坐标
        /// </summary>
        [JsonProperty("x")]
        public double X { get; set; }

        /// <summary>
        /// 纵坐标
        /// </summary>
        [JsonProperty("y")]
        public double Y { get; set; }

        /// <summary>
        /// 竖坐标
        /// </summary>
        [JsonProperty("z")]
        public double Z { get; set; }
    }
}
