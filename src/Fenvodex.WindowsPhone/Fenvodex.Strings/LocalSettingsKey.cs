namespace Fenvodex.Strings
{
    /// <summary>
    /// Keys of the values kept by LocalSettings. The name of a key is the name it is stored under
    /// (and the name of its default in the resources when DefaultValues has none).
    /// </summary>
    public enum LocalSettingsKey
    {
        // App
        AppVersion,
        AppLaunchCount,
        UserId,
        BugReportEmail,

        // Identity
        tuuid,
        Tuuid = tuuid,
        ResetTuuid,
        Udid,

        // Servers
        WebServerHost,
        WebServerUser,
        WebServerPassword,
        FlapHost,
        ProxyHost,
        FleaHost,
        FleaAccessToken,
        FleaExpiredAt,

        // Content
        ContentGuideEditionLanguage,
        ContentGuideEditionLocale,
        EnableDarkMode,
        EnableNativeSectionPage,
        EnableTopic,

        // Rating prompt
        RatingPromptFirstLaunchTime,
        RatingPromptLaunchCount,
        RatingPromptDetailViewsSinceLastCrash,
        RatingPromptLastCrashTime,
        RatingPromptLastShowTime,
        RatingPromptRatingState,

        // Internal settings
        InternalSettingsUsageUseTestHost,
        InternalSettingsOtherWebServerHost,
        InternalSettingsLogMemoryPolling,
        InternalShowAmpLabels,
        InternalAbTestRandomization,
        EnableTOCPrefetching,
        EnableSectionPagePrefetching,
        DisableSectionPagePagination,
        TOCPrefetchBatchSize,
        SectionPagePrefetchBatchSize,
        TOCSectionPrefetchTimeLimit,
        EnableAdUnits,
        ShowAdUnitHitAreas,
        DisableFakeFlipTransition,
        SmartfeedUseStreamItemsRequest,
        TestCrashDetection,
        ContentDiscoveryUseV1Api,
        SavedMagazineUseProfileCover,
        PushUseFollowsEndpoint
    }
}
