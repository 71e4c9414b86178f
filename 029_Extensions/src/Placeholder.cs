namespace Extensions { internal static class BuildProbe { } }
