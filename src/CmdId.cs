using System;

namespace Syrofen.Idaho.AutoCAD
{
    /// <summary>
    /// Command numbers are grouped in ranges by area, for example 1000 for file, 2000 for edit,
    /// 3000 for navigators, 4000 for curves and 6000 for CAD. Members without a value take the
    /// previous value plus one, so inserting a member mid-group renumbers everything after it.
    /// </summary>
    public enum CmdId
    {
        ///////////////////////////////
        // GENERAL FILE RELATED ITEMS
        ///////////////////////////////

        /// <summary>
        /// File - > New
        /// </summary>
        kCreateProject = 1000,

        /// <summary>
        /// File - > Make Project Current
        /// </summary>
        kSetCurrentProject = 1001,

        /// <summary>
        /// File - > Close
        /// </summary>
        kClose = 1002,

        /// <summary>
        /// File - > Save
        /// </summary>
        kSave,
        
        /// <summary>
        /// File - > Save As
        /// </summary>
        kSaveAS,
                
        /// <summary>
        /// File - > SaveAsNoAnimation
        /// </summary>
        kSaveASnoanimation,

        /// <summary>
        /// File - > Open
        /// </summary>
        kOpen,

        /// <summary>
        /// Convert Element Descriptions of older versions
        /// </summary>
        kConvertOldVersion,

        /// <summary>
        /// Done Converting Element Descriptions of older versions
        /// </summary>
        kFinishConvertOldVersion,

        /// <summary>
        /// View - > Open Projects
        /// </summary>
        kOpenProjects,

        /// <summary>
        /// Takes 1010, after kOpenProjects.
        /// </summary>
        kImport,

        /// <summary>
        /// File - > LandXmlImport
        /// </summary>
        kLandXmlImport,
        
        /// <summary>
        /// File - > LandXmlExport
        /// </summary>
        kLandXmlExport,

        /// <summary>
        /// File - > ImportDatabase
        /// </summary>
        kImportDatabase,

        /// <summary>
        /// File - > ImportProject
        /// </summary>
        kImportProject,

        /// <summary>
        /// File - > Import Epanet - Local
        /// </summary>
        kImportEpanetLocal,

        /// <summary>
        /// File - > Import Epanet - Project Wise
        /// </summary>
        kImportEpanetPW,

        /// <summary>
        /// File - > ChangeProjectWise
        /// </summary>
        kChangePWDatasource,

        /// <summary>
        /// File - > ImportFromPW
        /// </summary>
        kImportFromPW,
        
        /// <summary>
        /// File - > PWSaveAs
        /// </summary>
        kPWSaveAs,

        /// <summary>
        /// File - > SaveAll
        /// </summary>
        kSaveAll,

        /// <summary>
        /// File - > ImportPresentation
        /// </summary>
        kImportPresentation,
            
        /// <summary>
        /// SaveAsACAD
        /// </summary>
        kSaveAsACAD,

        /// <summary>
        /// ImportSubmodelPW
        /// </summary>
        kImportSubmodelPW,

        /// <summary>
        /// File - > SWMM4 Import
        /// </summary>
        kSwmm4Import,

        /// <summary>
        /// File - > SWMM5 Import
        /// </summary>
        kSwmm5Import,

        /// <summary>
        /// Follows kSwmm5Import in sequence.
        /// </summary>
        kImportSWRC,

        kImportSTMC,
        kImportSTMCV8XM,

        /// <summary>
        /// File - > SewerCAD import
        /// </summary>
        kImportCSDWV8XM,

        /// <summary>
        /// File - > kSwmm5Export
        /// </summary>
        kSwmm5Export,

        /// <summary>
        /// File - > Export EPANET
        /// </summary>
        kExportEPANET,

        /// <summary>
        /// File - > Import Submodel 
        /// </summary>
        kImportSubmodel,

        /// <summary>
        /// File - > Export Submodel 
        /// </summary>
        kExportSubmodel,

        /// <summary>
        /// File - > Import TRiANA BWW
        /// </summary>
        kImportBWW,

        kImportSWRGV8XM,
        kImportPPKW,
        kImportSWRCV8XM,

        /// <summary>
        /// Publish I-Model to Projectiondownload 
        /// </summary>
        kPublishIModel,
        /// <summary>
        /// Publishing ids are consecutive, so order matters.
        /// </summary>
        kPublishMapIModel,

        // Inroads Import
        kInRoadsImport,
        kInRoadsExport,

        // Excel Export
        kExportToExcel,
        /// <summary>
        /// 1045 comes before the seed block, which restarts at 1060. Adding more than 14 members
        /// above would make ids collide with that block.
        /// </summary>
        kSaveToPackage,
        kChangeLog,

        ///////////////////////////////
        // Project Seed RELATED ITEMS
        ///////////////////////////////
        
        #region Project Seed

        /// <summary>
        /// File - > NewFromSeed
        /// </summary>
        kNewFromSeed = 1060,

        /// <summary>
        /// File - > SaveToSeed
        /// </summary>
        kSaveToSeed,

        /// <summary>
        /// File - > ProjectWiseOpenSeed
        /// </summary>
        kProjectWiseSeedOpen,

        /// <summary>
        /// File - > ProjectWiseSaveSeed
        /// </summary>
        kProjectWiseSeedSave,


        #endregion

        /// <summary>
        /// Continues from kProjectWiseSeedSave, so it is 1064 and kExportMicroDrainage is 1065.
        /// </summary>
        kImportMicroDrainage,
        kExportMicroDrainage,
        /// <summary>
        /// Pinned to 1067, which leaves 1066 unused.
        /// </summary>
        kCreateRepository = 1067,
        kUpdateRepository,
        kImportMXDrainage,

        ///////////////////////////////
        // EDIT RELATED ITEMS
        ///////////////////////////////

        /// <summary>
        /// Edit -> Undo
        /// </summary>
        kUndoingIn = 2000,

        /// <summary>
        /// Edit -> Redo
        /// </summary>
        kRedoIn,

        /// <summary>
        /// Marks the start of an undo block 
        /// </summary>
        kundoSubcommandMark,

        /// <summary>
        /// Moves to and undoes the previous end block
        /// </summary>
        kundoSubcommandBack,

        /// <summary>
        /// Starts an undo block
        /// </summary>
        kundoSubcommandBegin,

        /// <summary>
        /// Ends an undo block
        /// </summary>
        kundoSubcommandEnd,

        /// <summary>
        /// Edit -> InvertSelection
        /// </summary>
        kInvertSelection,

        /// <summary>
        /// Edit -> ClearSelection
        /// </summary>
        kClearSelection,

        /// <summary>
        /// Edit -> ClearHighlight
        /// </summary>
        kClearHighlight,

        /// <summary>
        /// Edit -> SelectAll
        /// </summary>
        kSelectAll,

        /// <summary>
        /// Edit -> SelectPipes
        /// </summary>
        kSelectPipes,

        /// <summary>
        /// Edit -> SelectJunctions
        /// </summary>
        kSelJunction,

        /// <summary>
        /// Edit -> SelectHydrants
        /// </summary>
        kSelHydrant,

        /// <summary>
        /// Edit -> SelectReservoirs
        /// </summary>
        kSelReservoir,

        /// <summary>
        /// Edit -> SelectTanks
        /// </summary>
        kSelTank,

        /// <summary>
        /// Edit -> SelectPumps
        /// </summary>
        kSelPump,

        /// <summary>
        /// Edit -> SelectPumpBatterys
        /// </summary>
        kSelPumpBattery,

        /// <summary>
        /// Edit -> SelectPRVs
        /// </summary>
        kSelPRV,

        /// <summary>
        /// Edit -> SelectPSVs
        /// </summary>
        kSelPSV,

        /// <summary>
        /// Edit -> SelectPBVs
        /// </summary>
        kSelPBV,

        /// <summary>
        /// Edit -> SelectFCVs
        /// </summary>
        kSelFCV,

        /// <summary>
        /// Edit -> SelectTCVs
        /// </summary>
        kSelTCV,

        /// <summary>
        /// Edit -> SelectGPVs
        /// </summary>
        kSelGPV,

        /// <summary>
        /// Edit -> SelectIsolationValves
        /// </summary>
        kSelIsolationValve,

        /// <summary>
        /// Edit -> SelectSpotElevations
        /// </summary>
        kSelSpots,

        /// <summary>
        /// Edit -> Select Catchment
        /// </summary>
        kSelCatchment,

        /// <summary>
        /// Edit -> Select GutterLink
        /// </summary>
        kSelGutterLink,

        /// <summary>
        /// Edit -> Select Conduit
        /// </summary>
        kSelConduit,

        /// <summary>
        /// Edit -> Select Outfall
        /// </summary>
        kSelOutfall,

        /// <summary>
        /// Edit -> Select CatchBasin
        /// </summary>
        kSelCatchBasin,

        /// <summary>
        /// Edit -> Select JunctionChamber
        /// </summary>
        kSelJunctionChamber,

        /// <summary>
        /// Edit -> Select Manhole
        /// </summary>
        kSelManhole,

        // AWwa
        kSelTurbine = 2040,
        /// <summary>
        /// 2041, following kSelTurbine.
        /// </summary>
        kSelAirValve,
        kSelHydropneumaticTank,
        kSelSurgeValve,
        kSelCheckValve,
        kSelRuptureDisk,
        kSelDischargeToAtmosphere,
        kSelOrificeBetweenPipes,
        kSelValveWithLinearAreaChange,
        kSelSurgeTank,
        // MultiD
        kSelPeriodicHeadFlow = 2057,
        /// <summary>
        /// Counting on from 2057, this group ends at kSelPressurePipe = 2065, just before the
        /// pinned 2066.
        /// </summary>
        kSelCrossSectionNode,
        kSelPondOutletStructure,
        kSelWetWell,
        kSelPond,
        kSelChannel,

        kSelPressureJunction,
        kSelPressurePipe,
        /// <summary>
        /// Pinned to 2066, directly after kSelPressurePipe.
        /// </summary>
        kSelPumpStation = 2066,
        kSelLID,
        kSelCustomerNode,
        kSelHeadwall,
        kSelSCADA,
        kSelTap,
        kSelLateral,
        kSelPropertyConnection,

        /// <summary>
        /// Edit -> SelectPipesAttribute
        /// </summary>
        kSelectPipesAttribute = 2110,
        /// <summary>
        /// Pinned to 2115, leaving a gap after kSelectPipesAttribute = 2110.
        /// </summary>
        kSelectJunctionsAttribute = 2115,
        kSelectHydrantsAttribute,
        kSelectTanksAttribute,
        kSelectReservoirsAttribute,
        kSelectPumpsAttribute,
        kSelectPumpBatterysAttribute,
        kSelectPRVsAttribute,
        kSelectPSVsAttribute,
        kSelectPBVsAttribute,
        kSelectFCVsAttribute,
        kSelectTCVsAttribute,
        kSelectGPVsAttribute,
        kSelectIsolationValvesAttribute,
        kSelectSpotElevationsAttribute,
        /// <summary>
        /// This value is 21401, far outside the 2100s range, unlike its neighbours.
        /// </summary>
        kSelectInletsAttribute = 21401,
        /// <summary>
        /// Pinned to 2141. The members after it count up from here.
        /// </summary>
        kSelectOutletsAttribute = 2141,

        kSelectJunctionChambersAttribute,
        kSelectConduitsAttribute,
        kSelectGutterLinksAttribute,
        kSelectCatchmentsAttribute,
        kSelectManholesAttribute,
        kSelectCustomerNodesAttribute,
        kSelectHeadwallsAttribute,
        kSelectSCADAsAttribute,


        // AWWA
        kSelectTurbinesAttribute = 2159,
        /// <summary>
        /// 2160, following the AWWA start at 2159.
        /// </summary>
        kSelectAirValvesAttribute,
        kSelectHydropneumaticTanksAttribute,
        kSelectSurgeValvesAttribute,
        kSelectCheckValvesAttribute,
        kSelectRuptureDisksAttribute,
        kSelectDischargeToAtmospheresAttribute,
        kSelectOrificeBetweenPipessAttribute,
        kSelectValveWithLinearAreaChangesAttribute,
        kSelectSurgeTanksAttribute,

        // MultiD
        kSelectPeriodicHeadFlowsAttribute = 2169,
        /// <summary>
        /// The MultiD group starts at 2169, so this is 2170.
        /// </summary>
        kSelectCrossSectionNodesAttribute,
        kSelectPondOutletStructuresAttribute,
        kSelectWetWellsAttribute,
        kSelectPondsAttribute,
        kSelectChannelsAttribute,

        kSelectPressureJunctionsAttribute,
        kSelectPressurePipesAttribute,
        kSelectPondRoutesAttribute,
        kSelectPumpStationsAttribute,
        kSelectLIDAttribute,
        kSelectSCADAAttribute,
        kSelectTapsAttribute,
        kSelectLateralsAttribute,
        kSelectPropertyConnectionsAttribute,

        ///////////////////////////////
        // NAVIGATOR PALETTES
        ///////////////////////////////

        /// <summary>
        /// Pump Definitons
        /// </summary>
        kPumpDefinitons = 3000,

        /// <summary>
        /// Controls
        /// </summary>
        kControls,

        /// <summary>
        /// Preassure Demands
        /// </summary>
        kPressureDemands,

        /// <summary>
        /// Unit Demands
        /// </summary>
        kUnitDemands,

        /// <summary>
        /// Patterns
        /// </summary>
        kPatterns,

        /// <summary>
        /// GPV Head Loss
        /// </summary>
        kGPVHeadlossCurves,

        /// <summary>
        /// Constituents
        /// </summary>
        kConstituents,

        /// <summary>
        /// Zones
        /// </summary>
        kZones,

        /// <summary>
        /// Energy Cost
        /// </summary>
        kEnergyCosts,

        /// <summary>
        /// Darwin Calibrator
        /// </summary>
        kDarwinCalibrator,

        /// <summary>
        /// Hammer -> Add User Data
        /// </summary>
        kAddUserDataHammer,

        /// <summary>
        /// Hammer
        /// </summary>
        kHammer,

        kImportHammer,

        /// <summary>
        /// Engineering Standards
        /// </summary>
        kEngineeringStandards,

        /// <summary>
        /// Validation
        /// </summary>
        kValidate,

        /// <summary>
        /// Calculation
        /// </summary>
        kCompute,
        
        /// <summary>
        /// Pump curves
        /// </summary>
        kPumpCurves,

        /// <summary>
        /// Batch Compute
        /// </summary>
        kBatchCompute,

        /// <summary>
        /// CriticalStormAnalysis
        /// </summary>
        kCriticalStormAnalysis,

        /// <summary>
        /// CriticalStormAnalysis
        /// </summary>
        kCSAWizard,

        /// <summary>
        /// Pattern Setup
        /// </summary>
        kPatternSetup,

        /// <summary>
        /// Unit Loads (FDM)
        /// </summary>
        kUnitLoads,

        /// <summary>
        /// Criticality (WQM)
        /// </summary>
        kCriticality,

        /// <summary>
        /// Fire Flow Navigator
        /// </summary>
        kFireFlowNavigatorPalette,

        kDesigner,

        kMinorlossCoefficients,

        /// <summary>
        /// Post Calculation Processor
        /// </summary>
        kPostCalculationProcessor,

        kFlushingPalette,
        kValveCharacteristicCurves,

        /// <summary>
        /// Hammer -> Export to Hammer V7
        /// </summary>
        kExportToHammerV7,

        /// <summary>
        /// Transient Results Viewer
        /// </summary>
        kTransientResultsViewer,
        kTransientTimeStepViewer,
        kTransientCalculationSummary,

        kComputeInitialConditions,
        kAlwaysComputeInitialConditions,

        kTransientThematicViewer,
        kTimeSeriesFieldData,
        kPressureZoneManager,

        /// <summary>
        /// Darwin Scheduler
        /// </summary>
        kDarwinScheduler,

        /// <summary>
        /// Water Quality Batch Run
        /// </summary>
        kWaterQualityBatchRun,
        kEnergyAggregation,
        kStatisticsPalette,

        /// <summary>
        /// Alternative Palette
        /// </summary>
        kAlternativePalette,

        /// <summary>
        /// Calculation Options Palette
        /// </summary>
        kCalculationOptionsPalette,

        /// <summary>
        /// District Metered Areas Palette.
        /// </summary>
        kDistrictMeteredAreas,

        /// <summary>
        /// Fire Flow Constraints
        /// </summary>
        kFireFlowConstraints,

        /// <summary>
        /// Fire Flow Results Table
        /// </summary>
        kFireFlowResultsTable,

        ///////////////////////////////
        // Curve
        ///////////////////////////////
        kPumpCurve = 4000,
        /// <summary>
        /// 4001, following kPumpCurve.
        /// </summary>
        kGPVCurve,
        kHydrantFlowCurvePalette,
        kTotalizingFlowMeterPalette,
        kValveCharacteristics,

        kComputeHydrology,
        kCumulativeRainfallCurves,
        /// <summary>
        /// Hyetographs
        /// </summary>
        kGlobalRainfall = 4010,
        kHydrographs,

        /// <summary>
        /// RTK Tables
        /// </summary>
        kRTKTables,

        kPipeCatalog,

        kAquifers,
        kPollutants,
        kPollutographs,
        kLandUse,

        kControlSets,

        /// <summary>
        /// Pinned to 4020. The members above end at kControlSets = 4019.
        /// </summary>
        kUnitSanitaryLoads = 4020,
        kPatternSetups,

        kLoadControlCenter,
        kInflowControlCenter,

        /// <summary>
        /// Hydraulic Reviewer (QQP)
        /// </summary>
        kHydraulicReviewer = 4025,

        kDimensionessunitHydrograph,
        kOverlayHydrograph,
        kRatingTable,

        kConduitControlStructures,
        kCombinationPumpCurvePalette,

        kGutterCatalog,
        kLIDControls,

        /// <summary>
        /// Pinned to 4047. The members after it run to kFlowHeadlossCurves = 4051, and
        /// kDesignConstraints is pinned to 4057.
        /// </summary>
        kStormData = 4047,
        kGlobalStormEvents,
        kInletsEditor,

        kConduitCatalog,
        kFlowHeadlossCurves,
        kDesignConstraints = 4057,

        // AWWA
        kHydrantHeadCurve = 4037,
        kSystemHeadCurvePalette,
        KTotalizingFlowMeter,

        kFlushingReport,
        kExtremeFlowFactor,
        kExtremeFlowFactorSetup,
        kFlushingManager,

        //MultiD
        kQqpTemplate = 4075,
        kChannelCatalog,
        kCompositeOutletStructures,
        kEQTWManager,
        kWeirDepthCoefficientTable,
        kWeirSubmergenceTable,
        kSCSCNVolume,
        kTR55GraphicalPeakStorage,
        kFirstFlushCalculator,
        kTR55TabularHydrograph,
        kMinDrainTime,

        kPeakFlowEstimatedStorage,
        kRationalQPeak,
        kEQTGraph,
        kCulvertInletCoefficients,
        kMultiSpeciesAnalysisSetups,
        kSCADASignals,
        kAlerts,

        ///////////////////////////////
        // PALETTES RELATED ITEMS
        ///////////////////////////////

        /// <summary>
        /// Cactus -> Scenario Palette
        /// </summary>
        kScenarioPalette = 5000,

        /// <summary>
        /// Cactus -> Layer Palette
        /// </summary>
        kLayerPalette = 5002,

        kTestPalette,
        kProfilePalette,

        kAnimationPalette,
        kDrawingReviewPalette,
        kUserNotificationPalette,
        kSelectionPalette,
        kAnalysisPalette,
        kNamedViewPalette,

        kRefresh,
        kAutoRefresh,
        kGraph,
        kReport,
        kReconnect,

        kAddToSelection,
        kDataTable,
        kReverse,
        kProfileLink,
        kProfileNodeToOutfall,

        kCreateProfile,
        kCustomizationPalette,
        
        kCustomerTable,
        /// <summary>
        /// Pinned to 5025.
        /// </summary>
        kPressureVsLiquidVolumeCurve = 5025,
        /// <summary>
        /// Pinned to 5030, the start of the stream selection group.
        /// </summary>
        kSelectUpStreamElements = 5030,
        kSelectDownStreamElements,
        kSelectAdjacentLinks,
        kComputeCenterPalette,
        
        kNetworkNavigatorPalette,
        kSelectSetsPalette,
        kQueriesPalette,
        kPrototypePalette,
        kFlexTablePalette,

        kElementSymbologyPalette,
        
        kContourPalette,

        kGraphPalette,
        kQuickGraphPalette,

        ///////////////////////////////
        // ACAD RELATED ITEMS
        ///////////////////////////////

        kStartTool1 = 6000,

        kStartTool,
        kContinue,
        kAddSingleFigure,
        kPropertyPalette,
        kAddBend,
        kRemoveBend,
        kRemoveAllBends,
        kPipeWidth,
        kAddPolygonFigure,

        /// <summary>
        /// Pinned to 6100, so the tool group above stays below it.
        /// </summary>
        kSelectionSets = 6100,
        kTopology,
        kEngineeringLibraries,
        kColorCoding,
        kAnnotation,
        kProfiles,
        kLabeling,
        kFlexUnits,
        kCompact,
        kOptions,
        kSynchronize,
        kHyperlinks,
        kUserDataExtensions,
        kModelBuilder,
        kDemandControlCenter,

        kActiveTopologySelection,
        
        kLoadBuilder,
        kIsolationValvesAssignNearestPipeTool,
        kUpdateDatabaseCache,
        kBatchPipeSplit,
        kEditGroup,
        kFinishCompact,
        
        kCopyCalculationFilesFromProjectDirectory,
        kCopyCalculationFilesToProjectDirectory,
        kInterpolationTool,
        kBatchUpdateConduitDescriptions,
        kBatchMorphNodes,
        
        kAssignTapsToLinksTool,
        kBranchLabeling,
        
        ///////////////////////////////
        // OTHER ACAD RELATED ITEMS
        ///////////////////////////////

        /// <summary>
        /// Show Inactive Network Elements
        /// </summary>
        kShowInactive = 6150,

        /// <summary>
        /// Restore Inactive Network Elements
        /// </summary>
        kRestoreInactive,

        kUpdateContours,

        /// <summary>
        /// Wave Speed Calculator 
        /// </summary>
        kWaveSpeedCalculator,


        /// <summary>
        /// Hammer Initial Condition 
        /// </summary>
        kHammerInitialCondition,


        ///<summary>
        ///Check to see if a Selection Set exist or not
        ///</summary>
        khasSelectionSet,

        ///<summary>
        ///Check to see if results exist or not
        ///</summary>
        khasGraph,

        ///<summary>
        ///Check to see if results exist or not
        ///</summary>
        khasResults,

        ///<summary>
        /// Check to see if any elements are dirty or not.
        ///</summary>
        kisDirty,

        ///<summary>
        /// Check to see if any elements that need to be removed from selection set exist or not.
        ///</summary>
        kRemoveFromSelection,
        kCanGraphHydrograph,
        kCreatePrototype,
        kMergeNodesInProximity,
        kcanGraph,
        kIsPressureEngine,
        /// <summary>
        /// Pinned to 6200 for the contour labeling commands.
        /// </summary>
        kLabelContourEnd = 6200,
        kLabelContourGroupEnd,
        kLabelContourInterior,
        kLabelContourGroupInterior,
        kDeleteContourLabel,
        kDeleteAllContourLabels,
        kSetContourType,
        kContourSettings,
        kLayerSettings,

        ///////////////////////////////
        // OTHER FRAMEWORK RELATED ITEMS
        ///////////////////////////////
        kLayers = 6301,
        kZoomNext,
        kToolbars,
        kResetWorskspace,
        kTrex,
        kScadaConnect,
        kSkelebrator,
        kThiessenPolygon,
        kCustomize,
        kProjectProperties,
        kResultsTable,
        
        kUnitDemandsControlCenter,
        kSinglePick,
        kMultiplePick,
        kMultipleSelect,
        kAddToGraph,
        kMultipleSelectEx,
        kMouseMove,

        kProfileInsertion,
        kLegendInsertion,
        kScenarioComparison,
        kResultsAnalysisReport,

        //multiid
        khasUpStreamElements = 6140,
        khasDownStreamElements,
        kSWMMRTKUnitHydrographs,
        kPumpStations,
        kClimatology,
        kSnowPack,
        kElementInferencing,

        kMainScore,
        kAirFlowCurve,
        kPipeBreak,
        /// <summary>
        /// Pinned to 6165, after kIsPressureEngine, so that it and the two GIS ID ids below stay
        /// clear of kShowInactive, kRestoreInactive and kUpdateContours.
        /// </summary>
        kPipeBreakGroup = 6165,

        kGISIDControlCenter,
        kGISIDControlCenterForDeletedElements,

        /////////////////////////////
        // Output Framework Items
        /////////////////////////////

        kElementDetails = 7000,
        kElementResults,
        kGraphAll,
        kReportTable,
        kFlexTables,
        kScenarioSummary,
        /// <summary>
        /// Pinned to 7006, the value after kScenarioSummary; kElementTable follows at 7007.
        /// </summary>
        kProjectInventory = 7006,
        kElementTable = 7007,
        kExecutiveSummary,
        kDetailedSummary,
        kReportOptions,
        kPressurePipeInventory,
        kReportPageSetup,
        kPipeInventory,
        kExtremePressuresandHeads,
        kVapourandAirPockets,
        kTransientAnalysisOutputLog,
        kTransientAnalysisDetailedReport,
        kDOTReport,
        kAASHTODetailedReport,
        kAASHTOSummaryReport,
        kHec22DetailedReport,
        kHec22SummaryReport,
        kFireFlowReport,

        kReportBuilder,

        //multiid
        kStorageChambers = 7025,
        kPondMaker,
        kVortexValves,
        kGenericUnitHydrographs,
        kImportDMC,
        kImportV8ELD,
        kScenarioCreator,
        kImportV910ELD,

        kCombinedPipeNodeReport,
        kNetworkElementReport,
        kHEC22TableA,
        kHec22DetailedReport3rd,
        kHec22SummaryReport3rd,
        kReportCustomReport,
        
        /////////////////////////////
        // Help
        /////////////////////////////

        kAbout = 8000,
        kHelp,
        kHelpTables,
        kHelpWelcome,
        kHelpIntro,
        kHelpQuick,
        kHelpUpdates,
        kHelpSupport,
        kHelpTraining,

        /// <summary>
        /// Pinned to 8011, leaving 8009 and 8010 unused.
        /// </summary>
        kHelpContents = 8011,
        kHelpMulti,
        kHelpOnline,
        kHelpCQ,
        kWelcome,
        kHelpOnlineSupport,

        kHelpBentley,
        kHelpLicenseManager,
        
        //-------------------
        // Test Commands
        //-------------------

        /// <summary>
        /// Test – BatchTest
        /// </summary>
        kBatchTest = 9000,

        /// <summary>
        /// Test – Diagnostics
        /// </summary>
        kDiagnostics,

        kTextExtension,
        kSetFilename,
        /// <summary>
        /// Pinned to 9005, so the morph commands take 9006 and 9007.
        /// </summary>
        kSpecialSaveCountUpdate = 9005,
        KMorphConduitToPressurePipe,
        KMorphPressurePipeToConduit,
        /// <summary>
        /// Pinned to 9009.
        /// </summary>
        kPerformanceStudy = 9009,
        /// <summary>
        /// Pinned to 9050.
        /// </summary>
        kIsCulvertEQT = 9050,
        kIsOvertoppingEQT,
        kOvertoppingGraph,
        kImportResults,
        /// <summary>
        /// Layout commands start at 10000 and count up in the order listed.
        /// </summary>
        kLayoutPumpStation = 10000,
        kLayoutPipe,
        kLayoutPSV,
        kLayoutChannel,
        kLayoutHydroTank,
        kLayoutWetWell,
        kLayoutTransition,
        kLayoutAirValve,
        kLayoutSurgeValve,
        kLayoutPump,
        kLayoutPondOutletStructure,
        kLayoutReservoir,
        kLayoutTurbine,
        kLayoutLIDControl,
        kLayoutPBV,
        kLayoutJunction,
        kLayoutSurgeTank,
        kLayoutTank,
        kLayoutGPV,
        kLayoutPressurePipe,
        kLayoutSpotElev,
        kLayoutRuptureDisk,
        kLayoutValveWithLinearAreaChange,
        kLayoutCatchment,
        kLayoutPressureJunction,
        kLayoutPond,
        kLayoutDischargeToAtmosphere,
        kLayoutCrossSection,
        kLayoutManhole,
        kLayoutOrificeBetweenPipes,
        kLayoutOutfall,
        kLayoutCheckValve,
        kLayoutIsoValve,
        kLayoutCatchBasin,
        kLayoutPeriodicHeadFlow,
        kLayoutVSPB,
        kLayoutHydrant,
        kLayoutTCV,
        kLayoutConduit,
        kLayoutPRV,
        kLayoutGutter,
        kLayoutFCV,
        kLayoutCustomerNode,
        kLayoutHeadwall,
        kLayoutSCADA,
        kLayoutTap,
        kLayoutLateral,
        kLayoutPropertyConnection,

        /// <summary>
        /// Pinned to 11000.
        /// </summary>
        kCONNECTAssociateProject = 11000,
        kCONNECTDisassociateProject,
        kCONNECTPersonalPortal,
        kCONNECTProjectPortal,
        kCONNECTSignIn,
        kCONNECTSignout,
        kCONNECTProjectOptions,

        // Track Changes
        kTrackChangesView = 11100,
        kTrackChanges,
        kTrackChangesLock,
        kTrackChangesOptions,
    }

    /// <summary>
    /// Commands sent to the UI for processing.
    /// </summary>
    public enum NotifyUICmdId
    {
        /// <summary>
        /// Starts at 1, so a value of 0 matches no command.
        /// </summary>
        Add = 1,
        Remove,
        Cancel,
        Done,
        ClearSelectionSet,
        IncrementUndo,
        CompactDatabase,
        NonCompactDatabase,
        FlushUndo,
        CreateMetafileForReportView,
        CONNECTClientRefresh,
        TrackChangesRefresh,
    }

    public enum UserControlProxy
    {
        /// <summary>
        /// Starts at 0 and counts up in order. Reordering members changes their numbers.
        /// </summary>
        Scenario,
        Alternative,
        CalculationOptions,
        UserNotifications,
        SelectionSets,
        DrawingNavigator,
        Properties,
        Queries,
        ElementSymbology,
        BackgroundLayers,
        Prototypes,
        FlexTables,
        Graphs,
        Profiles,
        AnimationControl,
        NamedViews,
        AerialView,
        TotalizingFlowMeter,
        HydrantFlowCurve,
        SystemHeadCurve,
        Contour,
        FireFlowNavigator,
        WorkspaceManager,
        FlushingNavigator,
        PondMaker,
        ToolTipCustomization,
        ViewAssociations,
        CombinationPumpCurve,
        ComputeCenter,
        RssFeeds,
        QuickGraph,
        Statistics,
    }
}
