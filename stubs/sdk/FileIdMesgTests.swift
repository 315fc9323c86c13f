// Stands in for the FIT SDK file FileIdMesgTests.swift.
