namespace WebApi.Models.DataModels
{
    /// <summary>
    /// Option offered for an evaluation template question.
    /// </summary>
    public class Evaluation_Templates_Options : BaseEntity
    {
    }
}
