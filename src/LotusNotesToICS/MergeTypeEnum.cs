/*
 * Defines seven named categories: similar, folder, and five item kinds.
 */
namespace LotusNotesToICS
{
    enum MergeTypeEnum
    {
        similar,
        folder,
        task,
        journal, 
        calendar, 
        contacts,
        notes
    };
}
