using System.ComponentModel;

namespace FENBEVO.IDBCommon
{
    /// <summary>
    /// Identify the BimReview types
    /// </summary>
    public enum ReviewType
    {
        /// <summary>
        /// Manual
        /// </summary>
        Manual = 0,
        /// <summary>
        /// Auto
        /// </summary>
        Auto = 1,
        /// <summary>
        /// 默认
        /// </summary>
        Default = 2
    }

    /// <summary>
    /// Identify the ReviewCategory depend on BimReview context 
    /// </summary>
    public enum ReviewCategory
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// Values are grouped by tens, one group per discipline, with sub-kinds in the units place.
        /// </summary>
        StructureTotalMessage = 10,
        StructureCaculate = 11,
        ArchTotalMessage = 20,
        PCTotalMessage = 30
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum ReviewState
    {
        /// <summary>
        /// 审图参与构件时，添加审图问题
        /// </summary>
        Add,
        /// <summary>
        /// 审图未参与构件时，删除审图问题
        /// </summary>
        Del
    }
    /// <summary>
    /// Only the default value is defined; the annotation enums below number their values so the
    /// stored integers stay fixed.
    /// </summary>
    public enum PolygonType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0
    }

    public enum PolylineType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 带箭头
        /// </summary>
        WithArrow = 1,
        /// <summary>
        /// 带末端标记
        /// </summary>
        WithEndMark = 2
    }

    public enum SegmentType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0
    }

    public enum CircleType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 带半径
        /// </summary>
        WithRadius = 1
    }

    public enum ArcType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 带半径
        /// </summary>
        WithRadius = 1
    }



    /// <summary>
    /// Unnumbered, so values follow declaration order from 0; inserting a member shifts the ones
    /// after it.
    /// </summary>
    public enum Status
    {
        Open,
        Resolved,
        Closed
    }

    /// <summary>
    /// 问题类型
    /// </summary>
    public enum ProblemType
    {
        /// <summary>
        /// 政策属性问题
        /// </summary>
        Policy = 0,
        /// <summary>
        /// 强条问题
        /// </summary>
        Compulsory = 1,
        /// <summary>
        /// 一般问题非复核
        /// </summary>
        NormalWithoutAudit = 2,
        /// <summary>
        /// 一般问题需复核
        /// </summary>
        NormalWithAudit = 3
    }

    /// <summary>
    /// 强条类型
    /// </summary>
    public enum CompulsoryType
    {
        /// <summary>
        /// 政策属性强条
        /// 备注：该强制性条文对应其他条文
        /// </summary>
        [Description("政策属性强条")]
        Policy,
        /// <summary>
        /// 建筑设计强条
        /// </summary>
        [Description("建筑设计强条")]
        ArchitecturalDesign,
        /// <summary>
        /// 建筑节能强条
        /// </summary>
        [Description("建筑节能强条")]
        BuildingEnergyConservation,
        /// <summary>
        /// 建筑防火强条
        /// </summary>
        [Description("建筑防火强条")]
        BuildingFireProtection,
        /// <summary>
        /// 设备专业强条
        /// </summary>
        [Description("建筑设备强条")]
        BuildingEquipment,
        /// <summary>
        /// 建筑地基强条
        /// </summary>
        [Description("建筑地基强条")]
        BuildingFoundation,
        /// <summary>
        /// 结构设计强条高
        /// </summary>
        [Description("结构设计强条高")]
        StructuralDesignHighStandard,
        /// <summary>
        /// 结构设计强条抗
        /// </summary>
        [Description("结构设计强条抗")]
        StructuralDesignSeismicStandard,
        /// <summary>
        /// 结构设计强条混
        /// </summary>
        [Description("结构设计强条混")]
        StructuralDesignMixStandard,
        /// <summary>
        /// 结构设计强条砌
        /// </summary>
        [Description("结构设计强条砌")]
        StructuralDesignDefenseStandard,
        /// <summary>
        /// 结构设计强条钢
        /// </summary>
        [Description("结构设计强条钢")]
        StructuralDesignSteelStandard,
        /// <summary>
        /// 结构设计强条特
        /// </summary>
        [Description("结构设计强条特")]
        StructuralDesignSpecialColumnStandard,
        /// <summary>
        /// 抗震设计强条
        /// </summary>
        [Description("抗震设计强条")]
        SeismicDesign,
        /// <summary>
        /// 改造加固强条
        /// </summary>
        [Description("改造加固强条")]
        Strengthening,
        /// <summary>
        /// 住宅专业强条
        /// </summary>
        [Description("住宅设计强条")]
        ResidentialDesign,
        /// <summary>
        /// 无障碍专业强条
        /// </summary>
        [Description("无障碍设计强条")]
        AccessibilityDesign
    }

    /// <summary>
    /// 图例类型
    /// </summary>
    public enum LegendId
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 通用-净距离
        /// </summary>
        GeneralDistance = 1,
        /// <summary>
        /// 通用-净宽
        /// </summary>
        GeneralClearWidth = 2,
        /// <summary>
        /// 通用-净高
        /// </summary>
        GeneralClearHeight = 3,
        /// <summary>
        /// 通用-角度标注
        /// </summary>
        GeneralAngel = 4,
        /// <summary>
        /// 通用-回车半径
        /// </summary>
        GeneralTurningRadius = 5,
        /// <summary>
        /// 通用-疏散通道
        /// </summary>
        GeneralEvacationPath = 6,
        /// <summary>
        /// 通用-停车间中线
        /// </summary>
        GeneralParkingCenterLine = 7,
        /// <summary>
        /// 通用-覆盖范围
        /// </summary>
        GeneralCoveringArea = 8,
        /// <summary>
        /// 地库-防火分区验算
        /// </summary>
        GB_50974_2014_7_4_6 = 9,
        /// <summary>
        /// 地库-消火栓布置间距
        /// </summary>
        GeneralHydrantDistance = 10,
        /// <summary>
        /// 地库-机械停车区外边缘至机械出入口
        /// </summary>
        GB_50974_2014_7_4_15 = 11,
        /// <summary>
        /// CAD导入的回车半径标注
        /// </summary>
        CADTurningRadius = 12,
        /// <summary>
        /// 防火规范-防火距离标注
        /// </summary>
        BuildingFireDistance = 13
    }

    /// <summary>
    /// 图标
    /// </summary>
    public enum IconId
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 安全出口
        /// </summary>
        SafetyExit = 1,
        /// <summary>
        /// 套间门标识
        /// </summary>
        SuiteDoor = 2,
    }

    /// <summary>
    /// 图片标注颜色
    /// </summary>
    public enum AnnotationColor
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// Each name carries a hexadecimal RGB code after the index. The value 4 carries the same
        /// code as 5.
        /// </summary>
        C1_FF2E2E = 1,
        C2_3955FF = 2,
        C3_FFE500 = 3,
        C4_C5_FF9100 = 4,
        C5_FF9100 = 5,
        C6_14DF68 = 6,
        C7_FF9191 = 7,
        C8_FFCF90 = 8,
        C9_FFECB6 = 9,
        C10_FFFACC = 10,
        C11_BDFFEF = 11,
        C12_A4EBC1 = 12,
        C13_A6E0E6 = 13,
        C14_ACDBFF = 14,
        C15_A7B9F4 = 15,
        C16_A3D2FF = 16
    }

    /// <summary>
    /// 视图模式
    /// </summary>
    public enum ViewType
    {
        /// <summary>
        /// 默认
        /// </summary>
        Default = 0,
        /// <summary>
        /// 显示防火标记是否合理
        /// </summary>
        ShowFireProtection = 1,
        /// <summary>
        /// 显示停车间中心线
        /// </summary>
        ShowParkingCenterLine = 2
    }

    /// <summary>
    /// 图片类型
    /// </summary>
    public enum PictureType
    {
        /// <summary>
        /// Jpg
        /// </summary>
        Jpg = 0,
        /// <summary>
        /// Png
        /// </summary>
        Png = 1,
        /// <summary>
        /// Gif
        /// </summary>
        Gif = 2
    }

    /// <summary>
    /// 构件类型
    /// </summary>
    public enum ComponentType
    {
        /// <summary>
        /// 空间
        /// </summary>
        Space = 0,
        /// <summary>
        /// 构件
        /// </summary>
        Component = 1
    }

    /// <summary>
    /// 状态
    /// </summary>
    public enum IssueType
    {
        /// <summary>
        /// 自动
        /// </summary>
        Auto = 0,
        /// <summary>
        /// 手动
        /// </summary>
        Manual = 1
    }

    /// <summary>
    /// BIM模型审查规则分隔符
    /// </summary>
    public enum Separator
    {
        /// <summary>
        /// None stands for no separator text at all.
        /// </summary>
        [Description("")]
        None = 0,
        /// <summary>
        /// ，
        /// </summary>
        [Description("，")]
        Comma = 1,
        /// <summary>
        /// 。
        /// </summary>
        [Description("。")]
        Period = 2,
        /// <summary>
        /// ；
        /// </summary>
        [Description("；")]
        Semicolon = 3,
        /// <summary>
        /// -
        /// </summary>
        [Description("-")]
        Dash = 4,
        /// <summary>
        /// ？
        /// </summary>
        [Description("？")]
        QuestionMark = 5,
        /// <summary>
        /// ：
        /// </summary>
        [Description("：")]
        Colon = 6,
        /// <summary>
        /// （换行）
        /// </summary>
        [Description("\n")]
        NewLine = 7
    }

    /// <summary>
    /// 审图输出类型
    /// </summary>
    public enum OutputCategory
    {
        /// <summary>
        /// 审图插件输出
        /// </summary>
        FENBEVO = 0,
        /// <summary>
        /// 节点云输出
        /// </summary>
        JYY = 1
    }

    /// <summary>
    /// 运行状态
    /// </summary>
    public enum STATUS
    {
        /// <summary>
        /// 成功的
        /// </summary>
        SUCCESS,
        /// <summary>
        /// 失败
        /// </summary>
        FAILED,
        /// <summary>
        /// 部分成功
        /// </summary>
        PARTIALLYSUCCESSFUL,
        /// <summary>
        /// Added after PARTIALLYSUCCESSFUL so the earlier members keep their values 0 to 2.
        /// </summary>
        PROCESSING,
    }

    /// <summary>
    /// Fail is 0, so a default-initialised result reads as not passed.
    /// </summary>
    public enum ComponentResult
    {
        /// <summary>
        /// 未通过
        /// </summary>
        Fail = 0,
        /// <summary>
        /// 通过
        /// </summary>
        Pass = 1,
        /// <summary>
        /// 警告
        /// </summary>
        Warning = 2,
    }
}
