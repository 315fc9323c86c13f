// Stands in for the FIT SDK file FactoryTests.swift.
