/*
 * Builds each protocol message from one shared id and timestamp and prints it to the console.
 */
#:project src
using System;
using Cyvivio.Protocol;

var id = Guid.NewGuid();
var now = DateTimeOffset.UtcNow;
Console.WriteLine(new EnrollmentRequest("d1", "Desk", "Linux"));
Console.WriteLine(new PendingEnrollment(id, "d1", "Desk", "Linux", now));
// The same id appears first pending, then granted with a key.
Console.WriteLine(new EnrollmentTicket(id, "Pending"));
Console.WriteLine(new EnrollmentTicket(id, "Granted", "key-1"));
Console.WriteLine(new HeartbeatRequest("d1", "Desk", "Linux"));
Console.WriteLine(new DevicePresence("d1", "Desk", "Linux", now));
