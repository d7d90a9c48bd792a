// Stands in for EffectSettings_v1, the game's renamed copy of the effects pack's EffectSettings: the same component.
public class EffectSettings_v1 : EffectSettings
{
}
