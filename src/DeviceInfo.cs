using System;

namespace Cyvivio.Protocol;

/// <summary>
/// The state of one device's presence on the relay, as the panel sees it.
/// </summary>
public sealed record DevicePresence(
    string DeviceId,
    string Name,
    string OperatingSystem,
    DateTimeOffset LastSeenUtc,
    bool Online = true,
    bool? Locked = null);

/// <summary>
/// What a device announces itself with. <see cref="Locked"/> is nullable because a device
/// that cannot tell must not be reported as unlocked.
/// </summary>
public sealed record HeartbeatRequest(
    string DeviceId,
    string Name,
    string OperatingSystem,
    bool? Locked = null,
    string? AccessPassword = null,
    bool FixedPassword = false);

/// <summary>
/// What a device that does not yet hold a key sends to ask for one. Carries only the
/// identity it will announce once it has the key.
/// </summary>
public sealed record EnrollmentRequest(
    string DeviceId,
    string Name,
    string OperatingSystem);

/// <summary>
/// Where a pending enrollment stands. While it is pending there is no key to hand back.
/// </summary>
public sealed record EnrollmentTicket(
    Guid RequestId,
    string Status,
    string? DeviceKey = null);

/// <summary>
/// One enrollment request waiting for a decision at the panel. What it shows is the identity
/// the device announced.
/// </summary>
public sealed record PendingEnrollment(
    Guid RequestId,
    string DeviceId,
    string Name,
    string OperatingSystem,
    DateTimeOffset RequestedUtc);
