/*
 * Code strings for four care kinds, split into in-network and out-of-network groups.
 */
namespace Bradadex.Member.Mobile;

public static class XCodes
{
    public static class InNetwork
    {
        public const string PrimaryCare = "X076";
        public const string Specialist = "X059";
        public const string EmergencyRoom = "X109";
        public const string UrgentCare = "X035";
    }

    /// <summary>
    /// Each out-of-network code differs from its in-network counterpart, so the network group has
    /// to be picked before the care kind.
    /// </summary>
    public static class OutOfNetwork
    {
        public const string PrimaryCare = "X152";
        public const string Specialist = "X060";
        public const string EmergencyRoom = "X110";
        public const string UrgentCare = "X036";
    }
}
