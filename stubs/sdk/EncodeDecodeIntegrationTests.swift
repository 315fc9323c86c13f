// Stands in for the FIT SDK file EncodeDecodeIntegrationTests.swift.
