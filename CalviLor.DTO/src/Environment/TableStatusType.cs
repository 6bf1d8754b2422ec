/*
 * Lists the states a table can be in, each with an explicit numeric value.
 */
namespace CalviLor.DTO.Environment
{
    public enum TableStatusType
    {
        Free = 1,
        Busy = 2,
        Disabled = 3,
        Merged = 4,
        MergedAndBusy = 5,
        MergedAndDisabled = 6,
        /// <summary>
        /// Booked states start at 10, so the values 7 to 9 match no member.
        /// </summary>
        Booked = 10,
        BookedAndBusy = 11,
        BookedAndDisabled = 12
    }
}
