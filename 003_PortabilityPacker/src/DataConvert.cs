/// <summary>
/// Has no members in this form.
/// </summary>
internal class DataConvert {
}
