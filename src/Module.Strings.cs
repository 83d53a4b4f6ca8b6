/*
 * Hands fixed text to the rest of Module through parameterless static methods. Each method returns
 * one literal and keeps no state, so the order of calls never matters. The literals use the Base64
 * character set, several with '=' padding, and nothing here decodes them, so a caller gets exactly
 * the stored characters. Many methods differ only in a trailing number and return the very same
 * characters. Each copy is separate, so editing one leaves its twins unchanged. The methods sit in
 * runs and groups that repeat a fixed order, and the comments below trace those repeats.
 */
using System.Net.Http;
using System.Runtime.CompilerServices;
using System.Security.Cryptography;
using System.Security.Principal;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Media.Animation;
using System.Windows.Threading;
using DiscordRPC;
using Microsoft.Win32;

namespace Debloater;

internal partial class Module
{
    /// <summary>
    /// No other method in this class returns this literal, unlike most of the settings literals
    /// below, so it is the single place to change it.
    /// </summary>
    public static string ParallelDownloadingFlag()
    {
        return "ImVuYWJsZS1wYXJhbGxlbC1kb3dubG9hZGluZ0AyIg==";
    }

    public static string EmptyString1()
    {
        return "";
    }

    /// <summary>
    /// Opens the first of three settings runs; the others start at RestartedFalse3 and
    /// RestartedFalse5. Each run begins with two RestartedFalse calls, then a RestartedTrue, then
    /// an InstallationErrorPrefix. RestartedFalse1 to 8 all return one literal but are separate
    /// methods, so changing one changes only its own callers.
    /// </summary>
    public static string RestartedFalse1()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedFalse2()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    /// <summary>
    /// RestartedTrue1 to 4 return the same literal, and each sits directly after a RestartedFalse
    /// pair.
    /// </summary>
    public static string RestartedTrue1()
    {
        return "eyJyZXN0YXJ0ZWQiOnRydWV9";
    }

    /// <summary>
    /// First of eighteen InstallationErrorPrefix methods, numbered 1 to 18, which all return this
    /// literal. In this class a copy comes before each later group of path, key and file-name
    /// literals, so the copies also mark where those groups begin.
    /// </summary>
    public static string InstallationErrorPrefix1()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// One of three IsolatorName methods that return this same word. The second settings run, from
    /// RestartedFalse3, has no such entry, so that run is one method shorter than the first.
    /// </summary>
    public static string IsolatorName1()
    {
        return "Isolator";
    }

    /// <summary>
    /// GoogleFolder, ChromeFolder, UserDataFolder and LocalStateFile appear in this order in all
    /// three settings runs, with identical literals for each name. A change meant to keep the runs
    /// in step has to be repeated in every run.
    /// </summary>
    public static string GoogleFolder1()
    {
        return "R29vZ2xl";
    }

    public static string ChromeFolder1()
    {
        return "Q2hyb21l";
    }

    public static string UserDataFolder1()
    {
        return "VXNlciBEYXRh";
    }

    public static string LocalStateFile1()
    {
        return "TG9jYWwgU3RhdGU=";
    }

    /// <summary>
    /// LabsExperimentsEmpty1 and 2 return the same literal, as do 3 and 4 in the second run. Both
    /// runs place this pair directly before their variant literal: GpuOne here, GpuTwo there.
    /// </summary>
    public static string LabsExperimentsEmpty1()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6W10=";
    }

    public static string LabsExperimentsEmpty2()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6W10=";
    }

    /// <summary>
    /// This run uses the One variant: its LabsExperiments, BrowserSection and LabsExperimentsKey
    /// literals end in GpuOne. The run from RestartedFalse3 uses GpuTwo in the same places and
    /// otherwise keeps the same order.
    /// </summary>
    public static string LabsExperimentsGpuOne1()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6WyJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMSJd";
    }

    /// <summary>
    /// LabsExperimentsStart1, 2 and 3 return identical literals, one in each settings run.
    /// </summary>
    public static string LabsExperimentsStart1()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6Ww==";
    }

    /// <summary>
    /// There are six BrowserSectionStart methods, two in each settings run, and all of them return
    /// this literal.
    /// </summary>
    public static string BrowserSectionStart1()
    {
        return "ImJyb3dzZXIiOns=";
    }

    public static string BrowserSectionStart2()
    {
        return "ImJyb3dzZXIiOns=";
    }

    /// <summary>
    /// Matches BrowserSectionGpuTwo1 in the second run and BrowserSectionEmpty1 in the third by
    /// position. The three literals share a long common opening and differ only after it.
    /// </summary>
    public static string BrowserSectionGpuOne1()
    {
        return "ImJyb3dzZXIiOnsiZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIl0s";
    }

    /// <summary>
    /// The eight GpuRasterization literals of this run, up to LabsExperimentsKeyEmpty1, go Two,
    /// Zero, Two, Two, One, Zero, Zero, One. The second run repeats that order with One and Two
    /// exchanged, so the Zero entries sit at the same positions in both runs.
    /// </summary>
    public static string GpuRasterizationTwo1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    /// <summary>
    /// GpuRasterizationZero1 to Zero9 all return this literal, here and in the later runs; only the
    /// method name changes.
    /// </summary>
    public static string GpuRasterizationZero1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationTwo2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string GpuRasterizationTwo3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    /// <summary>
    /// GpuRasterizationOne1 to One9 likewise share one literal, and Two1 to Two9 share another.
    /// </summary>
    public static string GpuRasterizationOne1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationZero2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationZero3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationOne2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    /// <summary>
    /// LabsExperimentsKeyEmpty1 and 2 share one literal, and LabsExperimentsKeyStart1 to 4 share
    /// another. These Key literals open with different characters from the LabsExperimentsEmpty and
    /// LabsExperimentsStart literals, so the two families cannot stand in for each other.
    /// </summary>
    public static string LabsExperimentsKeyEmpty1()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbXQ==";
    }

    /// <summary>
    /// KeyStart appears twice in this run, around GpuRasterizationOne3, and twice in the second
    /// run, around GpuRasterizationTwo6. Each run then closes with a KeyGpu literal of its own
    /// variant.
    /// </summary>
    public static string LabsExperimentsKeyStart1()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpb";
    }

    public static string GpuRasterizationOne3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string LabsExperimentsKeyStart2()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpb";
    }

    /// <summary>
    /// Closes the first settings run. LabsExperimentsKeyGpuTwo1 ends the second run at the same
    /// position.
    /// </summary>
    public static string LabsExperimentsKeyGpuOne1()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIiw=";
    }

    /// <summary>
    /// Starts the second settings run. It repeats the first run's order without an IsolatorName
    /// entry and with One and Two exchanged in every variant-bearing name.
    /// </summary>
    public static string RestartedFalse3()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedFalse4()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedTrue2()
    {
        return "eyJyZXN0YXJ0ZWQiOnRydWV9";
    }

    public static string InstallationErrorPrefix2()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string GoogleFolder2()
    {
        return "R29vZ2xl";
    }

    public static string ChromeFolder2()
    {
        return "Q2hyb21l";
    }

    public static string UserDataFolder2()
    {
        return "VXNlciBEYXRh";
    }

    public static string LocalStateFile2()
    {
        return "TG9jYWwgU3RhdGU=";
    }

    public static string LabsExperimentsEmpty3()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6W10=";
    }

    public static string LabsExperimentsEmpty4()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6W10=";
    }

    /// <summary>
    /// Second-run counterpart of LabsExperimentsGpuOne1, at the same position after the pair of
    /// Empty literals.
    /// </summary>
    public static string LabsExperimentsGpuTwo1()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6WyJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMiJd";
    }

    public static string LabsExperimentsStart2()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6Ww==";
    }

    public static string BrowserSectionStart3()
    {
        return "ImJyb3dzZXIiOns=";
    }

    public static string BrowserSectionStart4()
    {
        return "ImJyb3dzZXIiOns=";
    }

    public static string BrowserSectionGpuTwo1()
    {
        return "ImJyb3dzZXIiOnsiZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIl0s";
    }

    public static string GpuRasterizationOne4()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationZero4()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationOne5()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationOne6()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationTwo4()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string GpuRasterizationZero5()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationZero6()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationTwo5()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string LabsExperimentsKeyEmpty2()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbXQ==";
    }

    public static string LabsExperimentsKeyStart3()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpb";
    }

    public static string GpuRasterizationTwo6()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string LabsExperimentsKeyStart4()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpb";
    }

    public static string LabsExperimentsKeyGpuTwo1()
    {
        return "ZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIiw=";
    }

    /// <summary>
    /// Starts the third settings run. It keeps the shared opening up to LocalStateFile3, then drops
    /// the Empty pair and the Key family. In their place it lists GpuRasterization literals in
    /// three forms, which the names mark as comma before, comma after, and bare.
    /// </summary>
    public static string RestartedFalse5()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedFalse6()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedTrue3()
    {
        return "eyJyZXN0YXJ0ZWQiOnRydWV9";
    }

    public static string InstallationErrorPrefix3()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// Third-run IsolatorName. IsolatorName3 returns the same word again in the group after
    /// InstallationErrorPrefix9.
    /// </summary>
    public static string IsolatorName2()
    {
        return "Isolator";
    }

    public static string GoogleFolder3()
    {
        return "R29vZ2xl";
    }

    public static string ChromeFolder3()
    {
        return "Q2hyb21l";
    }

    public static string UserDataFolder3()
    {
        return "VXNlciBEYXRh";
    }

    public static string LocalStateFile3()
    {
        return "TG9jYWwgU3RhdGU=";
    }

    public static string LabsExperimentsStart3()
    {
        return "ImVuYWJsZWRfbGFic19leHBlcmltZW50cyI6Ww==";
    }

    public static string BrowserSectionStart5()
    {
        return "ImJyb3dzZXIiOns=";
    }

    public static string BrowserSectionStart6()
    {
        return "ImJyb3dzZXIiOns=";
    }

    /// <summary>
    /// Third-run counterpart of BrowserSectionGpuOne1 and BrowserSectionGpuTwo1, named Empty rather
    /// than after a variant.
    /// </summary>
    public static string BrowserSectionEmpty1()
    {
        return "ImJyb3dzZXIiOnsiZW5hYmxlZF9sYWJzX2V4cGVyaW1lbnRzIjpbXSw=";
    }

    /// <summary>
    /// All three forms share one layout. Zero, One and Two come once each; then Zero twice, an
    /// empty return, One twice, an empty return, Two twice and an empty return. No method refers to
    /// another, so changing one form's layout leaves the other two as they are.
    /// </summary>
    public static string CommaGpuRasterizationZero1()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMCI=";
    }

    public static string CommaGpuRasterizationOne1()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMSI=";
    }

    public static string CommaGpuRasterizationTwo1()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMiI=";
    }

    public static string CommaGpuRasterizationZero2()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMCI=";
    }

    public static string CommaGpuRasterizationZero3()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMCI=";
    }

    public static string EmptyString2()
    {
        return "";
    }

    public static string CommaGpuRasterizationOne2()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMSI=";
    }

    public static string CommaGpuRasterizationOne3()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMSI=";
    }

    public static string EmptyString3()
    {
        return "";
    }

    public static string CommaGpuRasterizationTwo2()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMiI=";
    }

    public static string CommaGpuRasterizationTwo3()
    {
        return "LCJlbmFibGUtZ3B1LXJhc3Rlcml6YXRpb25AMiI=";
    }

    public static string EmptyString4()
    {
        return "";
    }

    /// <summary>
    /// In the comma-after form, ZeroComma1 to 3, OneComma1 to 3 and TwoComma1 to 3 are each
    /// identical. Each literal matches its bare counterpart below except in its last three
    /// characters.
    /// </summary>
    public static string GpuRasterizationZeroComma1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIiw=";
    }

    public static string GpuRasterizationOneComma1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIiw=";
    }

    public static string GpuRasterizationTwoComma1()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIiw=";
    }

    public static string GpuRasterizationZeroComma2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIiw=";
    }

    public static string GpuRasterizationZeroComma3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIiw=";
    }

    public static string EmptyString5()
    {
        return "";
    }

    public static string GpuRasterizationOneComma2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIiw=";
    }

    public static string GpuRasterizationOneComma3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIiw=";
    }

    public static string EmptyString6()
    {
        return "";
    }

    public static string GpuRasterizationTwoComma2()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIiw=";
    }

    public static string GpuRasterizationTwoComma3()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIiw=";
    }

    public static string EmptyString7()
    {
        return "";
    }

    /// <summary>
    /// Bare form: these literals equal the GpuRasterization Zero, One and Two literals of the first
    /// two runs.
    /// </summary>
    public static string GpuRasterizationZero7()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationOne7()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationTwo7()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string GpuRasterizationZero8()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string GpuRasterizationZero9()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAwIg==";
    }

    public static string EmptyString8()
    {
        return "";
    }

    public static string GpuRasterizationOne8()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string GpuRasterizationOne9()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAxIg==";
    }

    public static string EmptyString9()
    {
        return "";
    }

    public static string GpuRasterizationTwo8()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string GpuRasterizationTwo9()
    {
        return "ImVuYWJsZS1ncHUtcmFzdGVyaXphdGlvbkAyIg==";
    }

    public static string EmptyString10()
    {
        return "";
    }

    /// <summary>
    /// Holds the fourth and last RestartedFalse pair and RestartedTrue4. From here on the class
    /// lists groups of path, registry and file-name literals instead of settings runs.
    /// </summary>
    public static string RestartedFalse7()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedFalse8()
    {
        return "eyJyZXN0YXJ0ZWQiOmZhbHNlfQ==";
    }

    public static string RestartedTrue4()
    {
        return "eyJyZXN0YXJ0ZWQiOnRydWV9";
    }

    public static string InstallationErrorPrefix4()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// BrowserAppPathKey1 to 3 return one literal. Each is followed by matching PathValueName,
    /// YandexBrowserKey and YpvValueName copies in the same order, which keeps the three groups
    /// alike.
    /// </summary>
    public static string BrowserAppPathKey1()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cQXBwIFBhdGhzXGJyb3dzZXIuZXhl";
    }

    public static string PathValueName1()
    {
        return "UGF0aA==";
    }

    /// <summary>
    /// YandexBrowserKey1 to 4 share one literal and YpvValueName1 to 4 share another. Wherever they
    /// occur, the key method comes directly before the value-name method.
    /// </summary>
    public static string YandexBrowserKey1()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcWWFuZGV4XFlhbmRleEJyb3dzZXI=";
    }

    public static string YpvValueName1()
    {
        return "eXB2";
    }

    /// <summary>
    /// The locale folder and the two locale file names appear only in this group.
    /// </summary>
    public static string LocalesFolder1()
    {
        return "TG9jYWxlcw==";
    }

    public static string EnglishLocaleFile1()
    {
        return "ZW4tVVMucGFr";
    }

    public static string RussianLocaleFile1()
    {
        return "cnUucGFr";
    }

    public static string InstallationErrorPrefix5()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string BrowserAppPathKey2()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cQXBwIFBhdGhzXGJyb3dzZXIuZXhl";
    }

    public static string PathValueName2()
    {
        return "UGF0aA==";
    }

    public static string YandexBrowserKey2()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcWWFuZGV4XFlhbmRleEJyb3dzZXI=";
    }

    public static string YpvValueName2()
    {
        return "eXB2";
    }

    public static string InstallerFolder1()
    {
        return "SW5zdGFsbGVy";
    }

    public static string InstallationErrorPrefix6()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// YandexFolder and YandexBrowserFolder appear together three times, always in this order. The
    /// second and third times, UserDataFolder and DefaultProfileFolder copies follow them.
    /// </summary>
    public static string YandexFolder1()
    {
        return "WWFuZGV4";
    }

    public static string YandexBrowserFolder1()
    {
        return "WWFuZGV4QnJvd3Nlcg==";
    }

    public static string YandexBrowserKey3()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcWWFuZGV4XFlhbmRleEJyb3dzZXI=";
    }

    public static string YpvValueName3()
    {
        return "eXB2";
    }

    /// <summary>
    /// ServiceUpdateFile1, YandexServiceKey1 and StartValueName1 appear once each. StartValueName2
    /// later returns the same literal next to MaintenanceServiceKey1, and the two service key
    /// literals share a long common opening.
    /// </summary>
    public static string ServiceUpdateFile1()
    {
        return "c2VydmljZV91cGRhdGUuZXhl";
    }

    public static string YandexServiceKey1()
    {
        return "U1lTVEVNXEN1cnJlbnRDb250cm9sU2V0XFNlcnZpY2VzXFlhbmRleEJyb3dzZXJTZXJ2aWNl";
    }

    public static string StartValueName1()
    {
        return "U3RhcnQ=";
    }

    public static string InstallationErrorPrefix7()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string BrowserAppPathKey3()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcTWljcm9zb2Z0XFdpbmRvd3NcQ3VycmVudFZlcnNpb25cQXBwIFBhdGhzXGJyb3dzZXIuZXhl";
    }

    public static string PathValueName3()
    {
        return "UGF0aA==";
    }

    public static string YandexBrowserKey4()
    {
        return "SEtFWV9DVVJSRU5UX1VTRVJcU09GVFdBUkVcWWFuZGV4XFlhbmRleEJyb3dzZXI=";
    }

    public static string YpvValueName4()
    {
        return "eXB2";
    }

    /// <summary>
    /// ConfigsFolder1 and 2 return the same literal one after the other.
    /// </summary>
    public static string ResourcesFolder1()
    {
        return "cmVzb3VyY2Vz";
    }

    public static string ConfigsFolder1()
    {
        return "Y29uZmlncw==";
    }

    public static string ConfigsFolder2()
    {
        return "Y29uZmlncw==";
    }

    public static string InstallationErrorPrefix8()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// Each folder name from here through SessionsFolder1 occurs once in this class, with no
    /// numbered twin.
    /// </summary>
    public static string DnrExtensionRulesFolder1()
    {
        return "RE5SIEV4dGVuc2lvbiBSdWxlcw==";
    }

    public static string ExtensionRulesFolder1()
    {
        return "RXh0ZW5zaW9uIFJ1bGVz";
    }

    public static string ExtensionScriptsFolder1()
    {
        return "RXh0ZW5zaW9uIFNjcmlwdHM=";
    }

    public static string ExtensionStateFolder1()
    {
        return "RXh0ZW5zaW9uIFN0YXRl";
    }

    public static string ExtensionsFolder1()
    {
        return "RXh0ZW5zaW9ucw==";
    }

    public static string LocalExtensionSettingsFolder1()
    {
        return "TG9jYWwgRXh0ZW5zaW9uIFNldHRpbmdz";
    }

    public static string ManagedExtensionSettingsFolder1()
    {
        return "TWFuYWdlZCBFeHRlbnNpb24gU2V0dGluZ3M=";
    }

    public static string NetworkFolder1()
    {
        return "TmV0d29yaw==";
    }

    public static string IndexedDbFolder1()
    {
        return "SW5kZXhlZERC";
    }

    public static string LocalStorageFolder1()
    {
        return "TG9jYWwgU3RvcmFnZQ==";
    }

    public static string WallpapersFolder1()
    {
        return "V2FsbHBhcGVycw==";
    }

    public static string SessionsFolder1()
    {
        return "U2Vzc2lvbnM=";
    }

    public static string YandexFolder2()
    {
        return "WWFuZGV4";
    }

    public static string YandexBrowserFolder2()
    {
        return "WWFuZGV4QnJvd3Nlcg==";
    }

    /// <summary>
    /// UserDataFolder4 and 5 return the same literal as UserDataFolder1 to 3 in the settings runs,
    /// so all five names give one value.
    /// </summary>
    public static string UserDataFolder4()
    {
        return "VXNlciBEYXRh";
    }

    public static string DefaultProfileFolder1()
    {
        return "RGVmYXVsdA==";
    }

    /// <summary>
    /// ProfileFolderPrefix1 is the only entry named as a prefix rather than a whole folder name,
    /// and it sits between the two DefaultProfileFolder entries.
    /// </summary>
    public static string ProfileFolderPrefix1()
    {
        return "UHJvZmlsZQ==";
    }

    public static string YandexFolder3()
    {
        return "WWFuZGV4";
    }

    public static string YandexBrowserFolder3()
    {
        return "WWFuZGV4QnJvd3Nlcg==";
    }

    public static string UserDataFolder5()
    {
        return "VXNlciBEYXRh";
    }

    public static string DefaultProfileFolder2()
    {
        return "RGVmYXVsdA==";
    }

    public static string InstallationErrorPrefix9()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string IsolatorName3()
    {
        return "Isolator";
    }

    /// <summary>
    /// FirefoxProfilesFolder1 and 2 return the same literal, and every other Firefox folder method
    /// in this group appears once.
    /// </summary>
    public static string FirefoxBackgroundTasksFolder1()
    {
        return "TW96aWxsYVxGaXJlZm94XEJhY2tncm91bmQgVGFza3MgUHJvZmlsZXM=";
    }

    public static string FirefoxProfilesFolder1()
    {
        return "TW96aWxsYVxGaXJlZm94XFByb2ZpbGVz";
    }

    public static string FirefoxPendingPingsFolder1()
    {
        return "TW96aWxsYVxGaXJlZm94XFBlbmRpbmcgUGluZ3M=";
    }

    public static string FirefoxCrashReportsFolder1()
    {
        return "TW96aWxsYVxGaXJlZm94XENyYXNoIFJlcG9ydHM=";
    }

    public static string FirefoxProfilesFolder2()
    {
        return "TW96aWxsYVxGaXJlZm94XFByb2ZpbGVz";
    }

    public static string FirefoxExtensionsFolder1()
    {
        return "ZXh0ZW5zaW9ucw==";
    }

    public static string FirefoxExtensionStoreFolder1()
    {
        return "ZXh0ZW5zaW9uLXN0b3Jl";
    }

    public static string FirefoxStorageFolder1()
    {
        return "c3RvcmFnZQ==";
    }

    public static string InstallationErrorPrefix10()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// This group holds a service name, the two maintenance file names, a service key and
    /// StartValueName2. FirefoxIconKey and ExeExtension are repeated in the next group with
    /// identical literals.
    /// </summary>
    public static string MaintenanceServiceName1()
    {
        return "TW96aWxsYSBNYWludGVuYW5jZSBTZXJ2aWNl";
    }

    public static string FirefoxIconKey1()
    {
        return "SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXENsYXNzZXNcQXBwbGljYXRpb25zXGZpcmVmb3guZXhlXERlZmF1bHRJY29u";
    }

    public static string ExeExtension1()
    {
        return "LmV4ZQ==";
    }

    public static string MaintenanceServiceFile1()
    {
        return "bWFpbnRlbmFuY2VzZXJ2aWNlLmV4ZQ==";
    }

    public static string MaintenanceServiceInstallerFile1()
    {
        return "bWFpbnRlbmFuY2VzZXJ2aWNlX2luc3RhbGxlci5leGU=";
    }

    public static string MaintenanceServiceKey1()
    {
        return "U1lTVEVNXEN1cnJlbnRDb250cm9sU2V0XFNlcnZpY2VzXE1vemlsbGFNYWludGVuYW5jZQ==";
    }

    public static string StartValueName2()
    {
        return "U3RhcnQ=";
    }

    public static string InstallationErrorPrefix11()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string FirefoxIconKey2()
    {
        return "SEtFWV9MT0NBTF9NQUNISU5FXFNPRlRXQVJFXENsYXNzZXNcQXBwbGljYXRpb25zXGZpcmVmb3guZXhlXERlZmF1bHRJY29u";
    }

    public static string ExeExtension2()
    {
        return "LmV4ZQ==";
    }

    /// <summary>
    /// UninstallFolder1 appears only here, after the second FirefoxIconKey and ExeExtension pair.
    /// </summary>
    public static string UninstallFolder1()
    {
        return "dW5pbnN0YWxs";
    }

    public static string InstallationErrorPrefix12()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// SteamCommandKey and QuotedPathPattern form the head of each of the three groups after
    /// InstallationErrorPrefix12, 13 and 14. Each copy of either returns the same literal as its
    /// siblings.
    /// </summary>
    public static string SteamCommandKey1()
    {
        return "c3RlYW1cU2hlbGxcT3BlblxDb21tYW5k";
    }

    public static string QuotedPathPattern1()
    {
        return "XCIoLio/KVwi";
    }

    /// <summary>
    /// The names from SteamName1 to SteamReportsFolder1 appear once each, except SteamAppsFolder,
    /// whose literal SteamAppsFolder2 and 3 also return.
    /// </summary>
    public static string SteamName1()
    {
        return "U3RlYW0=";
    }

    public static string SteamHtmlCacheFolder1()
    {
        return "aHRtbGNhY2hl";
    }

    public static string SteamAppCacheFolder1()
    {
        return "YXBwY2FjaGU=";
    }

    public static string SteamLogsFolder1()
    {
        return "bG9ncw==";
    }

    public static string SteamDepotCacheFolder1()
    {
        return "ZGVwb3RjYWNoZQ==";
    }

    public static string SteamAppsFolder1()
    {
        return "c3RlYW1hcHBz";
    }

    public static string SteamShaderCacheFolder1()
    {
        return "c2hhZGVyY2FjaGU=";
    }

    public static string SteamDumpsFolder1()
    {
        return "ZHVtcHM=";
    }

    public static string SteamSettingsFile1()
    {
        return "c2V0dGluZ3MuZGF0";
    }

    public static string SteamMetadataFolder1()
    {
        return "bWV0YWRhdGE=";
    }

    public static string SteamReportsFolder1()
    {
        return "cmVwb3J0cw==";
    }

    public static string InstallationErrorPrefix13()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string SteamCommandKey2()
    {
        return "c3RlYW1cU2hlbGxcT3BlblxDb21tYW5k";
    }

    public static string QuotedPathPattern2()
    {
        return "XCIoLio/KVwi";
    }

    /// <summary>
    /// In this group and the next, SteamAppsFolder and SteamCommonFolder follow the key and pattern
    /// pair. The two groups differ only in their last folder name.
    /// </summary>
    public static string SteamAppsFolder2()
    {
        return "c3RlYW1hcHBz";
    }

    public static string SteamCommonFolder1()
    {
        return "Y29tbW9u";
    }

    public static string SteamControllerConfigsFolder1()
    {
        return "U3RlYW0gQ29udHJvbGxlciBDb25maWdz";
    }

    public static string InstallationErrorPrefix14()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string SteamCommandKey3()
    {
        return "c3RlYW1cU2hlbGxcT3BlblxDb21tYW5k";
    }

    public static string QuotedPathPattern3()
    {
        return "XCIoLio/KVwi";
    }

    public static string SteamAppsFolder3()
    {
        return "c3RlYW1hcHBz";
    }

    public static string SteamCommonFolder2()
    {
        return "Y29tbW9u";
    }

    public static string SteamworksSharedFolder1()
    {
        return "U3RlYW13b3JrcyBTaGFyZWQ=";
    }

    public static string InstallationErrorPrefix15()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// EpicSettingsFile1 to 4 return one literal. Each of the first three is followed by an empty
    /// return and two identical InstallLocationKey literals, while the fourth ends the class.
    /// </summary>
    public static string EpicSettingsFile1()
    {
        return "XEVwaWNHYW1lc0xhdW5jaGVyXFNhdmVkXENvbmZpZ1xXaW5kb3dzXEdhbWVVc2VyU2V0dGluZ3MuaW5p";
    }

    public static string EmptyString11()
    {
        return "";
    }

    public static string InstallLocationKey1()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    public static string InstallLocationKey2()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    /// <summary>
    /// FortniteFolder, FortniteGameFolder, ContentFolder and PaksFolder recur in this order in all
    /// three pak groups, with identical literals for each name.
    /// </summary>
    public static string FortniteFolder1()
    {
        return "Rm9ydG5pdGU=";
    }

    public static string FortniteGameFolder1()
    {
        return "Rm9ydG5pdGVHYW1l";
    }

    public static string ContentFolder1()
    {
        return "Q29udGVudA==";
    }

    public static string PaksFolder1()
    {
        return "UGFrcw==";
    }

    /// <summary>
    /// BackupExtension1 and the two global file names occur only in this first pak group.
    /// </summary>
    public static string BackupExtension1()
    {
        return "LmJhaw==";
    }

    public static string GlobalUcasFile1()
    {
        return "Z2xvYmFsLnVjYXM=";
    }

    public static string GlobalUtocFile1()
    {
        return "Z2xvYmFsLnV0b2M=";
    }

    /// <summary>
    /// This first group names every chunk the two later groups name, and some that only it has.
    /// Those are the chunk 11 file, chunk 8, and the client entries for chunks 0, 10, 20, 10
    /// on-demand and 13103.
    /// </summary>
    public static string PakChunk11UcasFile1()
    {
        return "cGFrY2h1bmsxMS1XaW5kb3dzQ2xpZW50LnVjYXM=";
    }

    /// <summary>
    /// Chunks 9, 7, 5, 2 and 8 are each listed as an Optional method followed by a Client method.
    /// </summary>
    public static string PakChunk9Optional1()
    {
        return "cGFrY2h1bms5b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk9Client1()
    {
        return "cGFrY2h1bms5LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk7Optional1()
    {
        return "cGFrY2h1bms3b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk7Client1()
    {
        return "cGFrY2h1bms3LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk5Optional1()
    {
        return "cGFrY2h1bms1b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk5Client1()
    {
        return "cGFrY2h1bms1LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk2Optional1()
    {
        return "cGFrY2h1bmsyb3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk2Client1()
    {
        return "cGFrY2h1bmsyLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk8Optional1()
    {
        return "cGFrY2h1bms4b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk8Client1()
    {
        return "cGFrY2h1bms4LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk0Client1()
    {
        return "cGFrY2h1bmswLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk10Client1()
    {
        return "cGFrY2h1bmsxMC1XaW5kb3dzQ2xpZW50";
    }

    public static string PakChunk20Client1()
    {
        return "cGFrY2h1bmsyMC1XaW5kb3dzQ2xpZW50";
    }

    public static string PakChunk10OnDemand1()
    {
        return "cGFrY2h1bmsxMG9uZGVtYW5kLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk13103Client1()
    {
        return "cGFrY2h1bmsxMzEwMy1XaW5kb3dzQ2xpZW50";
    }

    public static string PakChunk0Optional1()
    {
        return "cGFrY2h1bmswb3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk10Optional1()
    {
        return "cGFrY2h1bmsxMG9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk11Optional1()
    {
        return "cGFrY2h1bmsxMW9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk20Optional1()
    {
        return "cGFrY2h1bmsyMG9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    public static string InstallationErrorPrefix16()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// Second pak group. It keeps the settings-file, install-location and folder entries, then
    /// lists only the Optional and Client pairs for chunks 9, 7, 5 and 2, each identical to its
    /// first-group twin.
    /// </summary>
    public static string EpicSettingsFile2()
    {
        return "XEVwaWNHYW1lc0xhdW5jaGVyXFNhdmVkXENvbmZpZ1xXaW5kb3dzXEdhbWVVc2VyU2V0dGluZ3MuaW5p";
    }

    public static string EmptyString12()
    {
        return "";
    }

    public static string InstallLocationKey3()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    public static string InstallLocationKey4()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    public static string FortniteFolder2()
    {
        return "Rm9ydG5pdGU=";
    }

    public static string FortniteGameFolder2()
    {
        return "Rm9ydG5pdGVHYW1l";
    }

    public static string ContentFolder2()
    {
        return "Q29udGVudA==";
    }

    public static string PaksFolder2()
    {
        return "UGFrcw==";
    }

    public static string PakChunk9Optional2()
    {
        return "cGFrY2h1bms5b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk9Client2()
    {
        return "cGFrY2h1bms5LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk7Optional2()
    {
        return "cGFrY2h1bms3b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk7Client2()
    {
        return "cGFrY2h1bms3LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk5Optional2()
    {
        return "cGFrY2h1bms1b3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk5Client2()
    {
        return "cGFrY2h1bms1LVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk2Optional2()
    {
        return "cGFrY2h1bmsyb3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk2Client2()
    {
        return "cGFrY2h1bmsyLVdpbmRvd3NDbGllbnQ=";
    }

    public static string InstallationErrorPrefix17()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    /// <summary>
    /// Third pak group. It has the same opening, then only the Optional entries for chunks 0, 10,
    /// 11 and 20, each identical to its first-group twin.
    /// </summary>
    public static string EpicSettingsFile3()
    {
        return "XEVwaWNHYW1lc0xhdW5jaGVyXFNhdmVkXENvbmZpZ1xXaW5kb3dzXEdhbWVVc2VyU2V0dGluZ3MuaW5p";
    }

    public static string EmptyString13()
    {
        return "";
    }

    public static string InstallLocationKey5()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    public static string InstallLocationKey6()
    {
        return "RGVmYXVsdEFwcEluc3RhbGxMb2NhdGlvbj0=";
    }

    public static string FortniteFolder3()
    {
        return "Rm9ydG5pdGU=";
    }

    public static string FortniteGameFolder3()
    {
        return "Rm9ydG5pdGVHYW1l";
    }

    public static string ContentFolder3()
    {
        return "Q29udGVudA==";
    }

    public static string PaksFolder3()
    {
        return "UGFrcw==";
    }

    public static string PakChunk0Optional2()
    {
        return "cGFrY2h1bmswb3B0aW9uYWwtV2luZG93c0NsaWVudA==";
    }

    public static string PakChunk10Optional2()
    {
        return "cGFrY2h1bmsxMG9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk11Optional2()
    {
        return "cGFrY2h1bmsxMW9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    public static string PakChunk20Optional2()
    {
        return "cGFrY2h1bmsyMG9wdGlvbmFsLVdpbmRvd3NDbGllbnQ=";
    }

    /// <summary>
    /// The last InstallationErrorPrefix copy is followed only by EpicSettingsFile4, which closes
    /// the class.
    /// </summary>
    public static string InstallationErrorPrefix18()
    {
        return "KEluc3RhbGxhdGlvbikg0J/RgNC+0LjQt9C+0YjQu9CwINC+0YjQuNCx0LrQsDog";
    }

    public static string EpicSettingsFile4()
    {
        return "XEVwaWNHYW1lc0xhdW5jaGVyXFNhdmVkXENvbmZpZ1xXaW5kb3dzXEdhbWVVc2VyU2V0dGluZ3MuaW5p";
    }
}
