/*
 * Checks that each protocol message comes back unchanged from a JSON round trip, and that fields
 * missing from incoming JSON read as null or as defaults. RoundTrips serializes, reads the result
 * back through Read, and compares with Assert.Equal, so each type must compare by value.
 */
using System;
using System.Text.Json;
using Xunit;

namespace Cyvivio.Protocol.Tests;

public class ProtocolTests
{
    static T Read<T>(string json) => JsonSerializer.Deserialize<T>(json)!;

    static void RoundTrips<T>(T sent) => Assert.Equal(sent, Read<T>(JsonSerializer.Serialize(sent)));

    [Fact]
    public void EnrollmentRequestTravels() => RoundTrips(new EnrollmentRequest("d1", "Desk", "Linux"));

    [Fact]
    public void PendingEnrollmentTravels() =>
        RoundTrips(new PendingEnrollment(Guid.NewGuid(), "d1", "Desk", "Linux", DateTimeOffset.UtcNow));

    [Fact]
    public void TicketCarriesKeyOnlyOnceGranted()
    {
        RoundTrips(new EnrollmentTicket(Guid.NewGuid(), "Granted", "key"));
        // A pending ticket sent without DeviceKey must read back with no key.
        Assert.Null(Read<EnrollmentTicket>($$"""{"RequestId":"{{Guid.NewGuid()}}","Status":"Pending"}""").DeviceKey);
    }

    [Fact]
    public void HeartbeatWithoutLockStateReadsNull()
    {
        RoundTrips(new HeartbeatRequest("d1", "Desk", "Linux", false, "pw", true));
        Assert.Null(Read<HeartbeatRequest>("""{"DeviceId":"d1","Name":"Desk","OperatingSystem":"Linux"}""").Locked);
    }

    [Fact]
    public void PresenceDefaultsToOnlineAndUnknownLock()
    {
        RoundTrips(new DevicePresence("d1", "Desk", "Linux", DateTimeOffset.UtcNow, false, true));
        // Only the id and last-seen time are sent, so Online must default to true and Locked to
        // null.
        var shown = Read<DevicePresence>("""{"DeviceId":"d1","LastSeenUtc":"2026-12-15T00:00:00Z"}""");
        Assert.True(shown.Online);
        Assert.Null(shown.Locked);
    }
}
