/*
 * Named indexes into an image list; values skip 2 and 12, so members are not consecutive.
 */
namespace BrabeZa
{
    public enum ImageList
    {
        Operation = 0,
        ServiceDesc = 1,
        Contract = 3,
        Endpoint = 4,
        Body = 5,
        Message = 6,
        Properties = 7,
        ChannelDispatcher = 8,
        Headers = 9,
        Messages = 10,
        CloseFolder = 11,
        DispatchRuntime = 13,
    }
}
