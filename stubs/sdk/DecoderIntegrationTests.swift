// Stands in for the FIT SDK file DecoderIntegrationTests.swift.
