using System.IO;
using System.Security.Cryptography;
using System.Text;
using Microsoft.Win32;

namespace GameExplorerLite;

/// <summary>
/// Lizenzprüfung. Wird ein gültiger Code eingegeben, gilt das Programm als registriert.
/// </summary>
public static class License
{
    private const string Secret = "LICENSE-SECRET-PLACEHOLDER";
    /// <summary>
    /// 32 characters, so each check character below takes a hash byte modulo 32.
    /// </summary>
    private const string Alphabet = "ABCDEFGHJKLMNPQRSTUVWXYZ23456789";

    /// <summary>Dauer der kostenlosen Testphase in Tagen.</summary>
    public const int TrialDays = 3;

    /// <summary>
    /// Die Testzeit wird zusätzlich in die Registry geschrieben.
    /// Sie überlebt das Löschen des Benutzerordners, eine Prüfsumme erkennt
    /// geänderte Zeitwerte.
    /// </summary>
    private const string RegKeyPath = @"Software\ProgrammManagerByTaltelioCalnovel";
    private const string RegValue = "TrialInfo";

    private static string LicenseFile => Path.Combine(App.DataDir, "license.dat");

    /// <summary>Bereinigt den Code auf Buchstaben und Ziffern in Großschrift.</summary>
    public static string Normalize(string? input) =>
        new string((input ?? "").Where(char.IsLetterOrDigit).ToArray()).ToUpperInvariant();

    /// <summary>
    /// Prüft einen Code. Aufbau: PROG + 8 Zeichen + 4 Prüfzeichen,
    /// die mit einem verborgenen Schlüssel berechnet sind.
    /// </summary>
    public static bool IsValid(string? input)
    {
        var code = Normalize(input);
        // 16 = "PROG" + 8 body characters + 4 check characters.
        if (code.Length != 16 || !code.StartsWith("PROG", StringComparison.Ordinal)) return false;
        if (!code.Substring(4).All(c => Alphabet.Contains(c))) return false;
        var body = code.Substring(4, 8);
        return code.Substring(12, 4) == ComputeCheck(body);
    }

    private static string ComputeCheck(string body)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Secret));
        var hash = hmac.ComputeHash(Encoding.UTF8.GetBytes(body));
        var sb = new StringBuilder();
        // Only the first 4 HMAC bytes are used; a byte 200 gives index 200 % 32 = 8, the letter J.
        for (var i = 0; i < 4; i++) sb.Append(Alphabet[hash[i] % Alphabet.Length]);
        return sb.ToString();
    }

    /// <summary>Zeigt den Code übersichtlich an: PROG-XXXX-XXXX-XXXX.</summary>
    public static string Format(string? input)
    {
        var code = Normalize(input);
        // Expects a 16-character code; shorter input makes Substring throw, so only validated
        // codes belong here.
        return $"PROG-{code.Substring(4, 4)}-{code.Substring(8, 4)}-{code.Substring(12, 4)}";
    }

    /// <summary>Ist das Programm freigeschaltet? Dazu muss ein gültiger Code in der Lizenzdatei liegen.</summary>
    public static bool IsActivated()
    {
        try
        {
            return File.Exists(LicenseFile) && IsValid(File.ReadAllText(LicenseFile));
        }
        catch { return false; }
    }

    public static void Save(string code)
    {
        Directory.CreateDirectory(Path.GetDirectoryName(LicenseFile)!);
        // Stored formatted; IsValid normalizes the dashes away again when reading.
        File.WriteAllText(LicenseFile, Format(code));
    }

    // ------ Testphase -------------------------------------------------

    private static string TrialFile => Path.Combine(App.DataDir, "trial.dat");

    /// <summary>
    /// Prüfsumme der Zeitdaten, damit geänderte Werte im Datenordner
    /// oder in der Registry auffallen.
    /// </summary>
    private static string Sign(string payload)
    {
        using var hmac = new HMACSHA256(Encoding.UTF8.GetBytes(Secret + "-trial"));
        // The first 16 hex characters, which is 8 bytes of the HMAC.
        return Convert.ToHexString(hmac.ComputeHash(Encoding.UTF8.GetBytes(payload))).Substring(0, 16);
    }

    private static string Pack(long start, long last)
    {
        var payload = $"{start}|{last}";
        return payload + "|" + Sign(payload);
    }

    // 0 = keine Daten, 1 = gültig, 2 = Daten vorhanden, aber nicht vertrauenswürdig.
    private static int Unpack(string? text, out long start, out long last)
    {
        start = last = 0;
        if (string.IsNullOrWhiteSpace(text)) return 0;
        var parts = text.Trim().Split('|');
        // Malformed text counts as tampered (2), not as missing, so it cannot restart the trial.
        if (parts.Length != 3 || !long.TryParse(parts[0], out start) || !long.TryParse(parts[1], out last)) return 2;
        return Sign($"{parts[0]}|{parts[1]}") == parts[2] ? 1 : 2;
    }

    private static string? ReadFileRecord()
    {
        try { return File.Exists(TrialFile) ? File.ReadAllText(TrialFile) : null; }
        catch { return null; }
    }

    private static string? ReadRegRecord()
    {
        try
        {
            using var key = Registry.CurrentUser.OpenSubKey(RegKeyPath);
            return key?.GetValue(RegValue) as string;
        }
        catch { return null; }
    }

    private static void WriteRecords(string record)
    {
        try
        {
            Directory.CreateDirectory(Path.GetDirectoryName(TrialFile)!);
            File.WriteAllText(TrialFile, record);
        }
        catch { /* wenn der Datenordner nicht beschreibbar ist, zählt die Registry weiter */ }

        try
        {
            using var key = Registry.CurrentUser.CreateSubKey(RegKeyPath);
            key.SetValue(RegValue, record);
        }
        catch { }
    }

    /// <summary>Ist true, wenn die Testphase bei der letzten Prüfung begonnen hat (erster Start).</summary>
    public static bool TrialJustStarted { get; private set; }

    /// <summary>
    /// Restzeit der Testphase aus der letzten Prüfung, oder <c>null</c>.
    /// </summary>
    public static TimeSpan? TrialLeft { get; private set; }

    /// <summary>
    /// Die Testzeit wird ausgerechnet und gespeichert.
    /// Ergebnis: die Restzeit der Testphase, oder <c>null</c>.
    /// </summary>
    public static TimeSpan? UpdateTrial()
    {
        TrialJustStarted = false;
        var now = DateTime.UtcNow.Ticks;

        var status = Unpack(ReadFileRecord(), out var fStart, out var fLast);
        var regStatus = Unpack(ReadRegRecord(), out var rStart, out var rLast);

        // Either store being tampered ends the trial, even if the other one is valid.
        if (status == 2 || regStatus == 2) { TrialLeft = null; return null; }

        long start, last;
        if (status == 0 && regStatus == 0)
        {
            start = last = now;
            TrialJustStarted = true;
        }
        else
        {
            // With both records valid, the earliest start and the latest check are kept, so
            // deleting one store gains nothing.
            start = status == 1 && regStatus == 1 ? Math.Min(fStart, rStart) : (status == 1 ? fStart : rStart);
            last = status == 1 && regStatus == 1 ? Math.Max(fLast, rLast) : (status == 1 ? fLast : rLast);
        }

        // Wurde die Uhr zurückgestellt, gilt die Testzeit als abgelaufen.
        if (now < last - TimeSpan.FromMinutes(10).Ticks) { TrialLeft = null; return null; }
        // last only moves forward, which is what the rollback check above relies on.
        last = Math.Max(last, now);

        WriteRecords(Pack(start, last));

        // Example: start 2.5 days ago leaves 3 − 2.5 = 0.5 days, 12 hours.
        var left = TimeSpan.FromDays(TrialDays) - TimeSpan.FromTicks(now - start);
        TrialLeft = left > TimeSpan.Zero ? left : null;
        return TrialLeft;
    }

    /// <summary>Kurztext für die Anzeige im Hilfefenster.</summary>
    public static string StatusText()
    {
        if (IsActivated()) return Loc.T("Registrierte Version");

        var left = UpdateTrial();
        if (left is null) return Loc.T("Testversion abgelaufen");

        // Rounded up and at least 1, so 0.2 hours still shows as 1 hour instead of 0.
        var hours = Math.Max(1, (int)Math.Ceiling(left.Value.TotalHours));
        var d = hours / 24;
        // Example: 50 hours gives d = 2 and h = 2, shown as "2 Tage 2 Std.".
        var h = hours % 24;
        string rest;
        if (d > 0)
        {
            var days = d == 1 ? Loc.T("1 Tag") : Loc.F("{0} Tage", d);
            rest = h > 0 ? Loc.F("{0} {1}", days, Loc.F("{0} Std.", h)) : days;
        }
        else
        {
            rest = Loc.F("{0} Std.", hours);
        }
        return Loc.F("Testversion – noch {0}", rest);
    }
}
