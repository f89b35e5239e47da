namespace Obmerio.Devices.Scale.Models;

/// <summary>
/// Label template sent to scale labelling memory.
/// </summary>
public sealed record ScaleLabelTemplate(
    string TemplateCode,
    string DisplayName,
    string Content,
    int? MaxLineCount = null);
