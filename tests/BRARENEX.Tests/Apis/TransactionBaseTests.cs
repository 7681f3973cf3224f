using System;
using System.Collections.Generic;
using System.IO;
using System.Security.Claims;
using System.Security.Cryptography;
using System.Text;
using Autofac;
using BRARENEX.Common.Helpers;
using BRARENEX.DAL.Entities;
using BRARENEX.Workflow.Apis.Attributes.Filters;
using BRARENEX.Workflow.Apis.Models.Shared;
using BRARENEX.Workflow.Apis.Models.Ticket;
using BRARENEX.Workflow.Apis.Transactions;
using BRARENEX.Workflow.Apis.Transactions.Interfaces;
using BRARENEX.Workflow.Services;
using Moq;
using Xunit;

namespace BRARENEX.Tests.Apis
{
    /// <summary>
    /// TransactionBase and what it stands on: the container-built constructor, the quota checks, the
    /// settings' credential decryption, the domain name check and the caller's identity.
    /// </summary>
    public class TransactionBaseTests
    {
        [Fact]
        public void Parameterless_constructor_builds_the_mapper_and_takes_the_containers_logger()
        {
            var logger = new Mock<IErrorLogTransaction>();
            var builder = new ContainerBuilder();
            builder.RegisterInstance(logger.Object).As<IErrorLogTransaction>();
            var previous = ServiceProvider.Container;
            ServiceProvider.Container = builder.Build();
            try
            {
                var transaction = new ServicesBaseTransaction();
                var dto = transaction.Mapper.Map<TicketDto>(new TroubleTickets { TicketId = 3, Subject = "Disk full" });
                Assert.Equal(3, dto.TicketId);
                Assert.Equal("Disk full", dto.Subject);

                var probe = new LoggerProbe();
                Assert.Same(logger.Object, probe.Logger);
            }
            finally
            {
                ServiceProvider.Container = previous;
            }
        }

        [Fact]
        public void Logging_through_the_error_log_writes_an_entry_and_a_missing_logger_does_not_throw()
        {
            var logger = new Mock<IErrorLogTransaction>();
            var failure = new InvalidOperationException("boom");
            logger.Object.Fatal("boom", failure, 7);
            logger.Verify(l => l.LogException(It.Is<ErrorLogDto>(e => e.UserId == 7 && e.ExceptionMsg == "boom" && e.ExpceptionObj == failure)));

            ((IErrorLogTransaction)null).Error("no logger", failure);
        }

        [Fact]
        public void Quota_is_ok_while_the_owners_remaining_quantity_covers_the_request()
        {
            var reports = new List<QuotaReport>
            {
                new QuotaReport { UserId = 4, ResourceName = "Mailboxes", AllocatedQty = 10, UsedQty = 8, RemainingQty = 2 },
                new QuotaReport { UserId = 5, ResourceName = "Mailboxes", AllocatedQty = 50, RemainingQty = 50 }
            };

            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "2", 1));
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "3", 1));
            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", null, 1));
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Databases", "1", 1));

            ResourceQtyViolationReportDto report;
            Assert.True(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "5", "3", out report, "", "", "", 1));
            Assert.Empty(report.ViolatedResources);
            Assert.False(QuotaReportRepositoryExtensions.CheckQuota(null, null, reports, 4, "Mailboxes", "6", "3", out report, "", "", "", 1));
            var violation = Assert.Single(report.ViolatedResources);
            Assert.Equal(6, violation.DesiredQty);
            Assert.Equal(2, violation.RemainingQty);
        }

        [Fact]
        public void Settings_credentials_decrypt_with_AES_under_the_hashed_key_and_empty_stays_empty()
        {
            Assert.Equal(string.Empty, ManageEncryptDecrypt.Decrypt("", "key"));
            Assert.Equal("instance-admin", ManageEncryptDecrypt.Decrypt(Encrypt("instance-admin", "arm key"), "arm key"));
        }

        [Fact]
        public void Domain_names_are_checked_and_converted_to_punycode()
        {
            Assert.True(RegEx.IsValidDomainName("example.com"));
            Assert.False(RegEx.IsValidDomainName("not a domain"));
            Assert.False(RegEx.IsValidDomainName("-bad.example"));
            Assert.Equal("xn--bcher-kva.example", TransactionBase.IdnToPunyCode("bücher.example"));
            Assert.Throws<Exception>(() => TransactionBase.IdnToPunyCode("no_domain"));
        }

        [Fact]
        public void The_token_identity_carries_the_token_users_id()
        {
            var identity = new TokenIdentity("admin");
            Assert.Equal(0, ((IIdentity)identity).UserId);
            identity.AddClaim(new Claim(ClaimTypes.NameIdentifier, "12"));
            Assert.Equal(12, ((IIdentity)identity).UserId);
        }

        /// <summary>
        /// The stored form ManageEncryptDecrypt reads: base64 of IV + AES-CBC cipher text under SHA-256(key).
        /// </summary>
        private static string Encrypt(string text, string key)
        {
            using (var sha = SHA256.Create())
            using (var aes = Aes.Create())
            {
                aes.Key = sha.ComputeHash(Encoding.UTF8.GetBytes(key));
                aes.GenerateIV();
                using (var encryptor = aes.CreateEncryptor())
                using (var stream = new MemoryStream())
                {
                    stream.Write(aes.IV, 0, aes.IV.Length);
                    var plain = Encoding.UTF8.GetBytes(text);
                    var cipher = encryptor.TransformFinalBlock(plain, 0, plain.Length);
                    stream.Write(cipher, 0, cipher.Length);
                    return Convert.ToBase64String(stream.ToArray());
                }
            }
        }

        private class LoggerProbe : TransactionBase
        {
            public IErrorLogTransaction Logger => _logger;
        }
    }
}
