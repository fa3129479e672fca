namespace Ixrorio.SimpleModel.Interfaces
{
    /// <summary>
    /// The kinds of box. Names the code uses in its older styles are aliases of the kind they name.
    /// </summary>
    public enum NodeFlavor
    {
        NONE = 0,
        // The main claim of a map (the bold root).
        Contention,
        Position = Contention,
        // A plain claim; inside a compound reason or objection it is a premise.
        Claim,
        ReferenceNote = Claim,
        REASONING_PREMISE = Claim,
        Reason,
        REASONING_REASON = Reason,
        Objection,
        REASONING_OBJECTION = Objection,
        // Compound reason: a box holding its premises.
        Case,
        REASONING_INFO = Case,
        // Compound objection: a box holding its premises.
        GroundsChecker,
        CompoundObjection = GroundsChecker,
        REASONING_CONFLICT = GroundsChecker,
        // Evidence under a premise; its kind is the basis type.
        Basis,
        Info,
        Note,
        Custom,
        Title,
        Summary,
        Response,
        Inference,
        Paper,
        Pole,
        Option
    }

    /// <summary>
    /// An evaluation. Claims and bases take assessments, reasons and objections strengths.
    /// </summary>
    public enum Rating
    {
        Unset = 0,
        Accept,
        Reject,
        TakeNoStand,
        Strong,
        Weak,
        MakesNoDiff,
        // A basis is rated solid, shaky or nil: accept, reject and take no stand by other names.
        Solid = Accept,
        Shaky = Reject,
        Nil = TakeNoStand,
        REALLY_HIGH = Strong,
        HIGH = Weak,
        MEDIUM = MakesNoDiff
    }

    public enum LineType
    {
        None,
        Empty,
        Comment,
        If,
        Else,
        Assign,
        Call,
        MethodCall = Call
    }

    public enum EdgeLayout
    {
        Straight,
        Curved,
        Angled
    }

    public enum EdgePointer
    {
        Blank,
        Arrow,
        Circle,
        Diamond
    }

    public enum OutlineStyle
    {
        Solid,
        Dash,
        Dot,
        DashDot
    }

    /// <summary>
    /// Tint constants. 0 is no tint; 1 to 6 run red, orange, yellow, green, blue, purple, and
    /// NextTint cycles through them. An essay reads blue as supporting and purple as opposing.
    /// </summary>
    public static class NodeTint
    {
        public const int none = 0;
        public const int supporting = 5;
        public const int opposing = 6;
        public const int COUNT = 6;
    }

    public static class SimpleModelConstants
    {
        public static string DEFAULT_BASIS_TYPE = "Basis";
        public static string DEFAULT_PLAN_TYPE = "Plan";
        public static string DEFAULT_MODEL_TYPE = "Model";

        // Map types: grouping, reasoning and analysis (the jumble, stepped by kind).
        public const int MAP_GROUPING = 1;
        public const int MAP_REASONING = 2;
        public const int MAP_ANALYSIS = 3;
    }
}
